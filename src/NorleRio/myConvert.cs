/*
 * Parses strings to int or double and returns the caller's default whenever Convert throws, as on
 * a bad format or an overflow. A null string gives 0 rather than the default, because Convert
 * returns 0 for null.
 */
using System;

namespace NorleRio
{
    public static class myConvert
    {
        public static int StrToIntDef(string s, int def)
        {
            try
            {
                return Convert.ToInt32(s);
            }
            catch
            {
                return def;
            }
        }
        public static double StrToFloatDef(string s, double def)
        {
            try
            {
                return Convert.ToDouble(s);
            }
            catch
            {
                return def;
            }
        }
    }
}
