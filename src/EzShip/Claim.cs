/*
 * Pairs a claim number with a vendor RA string, both set by the constructor.
 */
namespace EzShip
{
    class Claim
    {
        public string ClaimNo;
        public string VendorRA;
        public Claim(string c, string v)
        {
            ClaimNo = c;
            VendorRA = v;
        }
    }
}
