/*
 * Groups length, width, height and weight as doubles, which the constructor takes in that order.
 */
namespace EzShip
{
    class Volume
    {
        public double Length;
        public double Width;
        public double Height;
        public double Weight;
        public Volume(double l, double w, double h, double wgt)
        {
            Length = l;
            Width = w;
            Height = h;
            Weight = wgt;
        }
    }
}
