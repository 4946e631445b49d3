/*
 * Wraps File.Exists, Delete and Create so that exceptions never escape: Exists gives false and
 * Create returns null on failure, while Delete failures are ignored.
 */
using System.IO;

namespace NorleRio
{
    public static class myFile
    {
        public static bool Exists(string Filename)
        {
            bool retval = false;
            try
            {
                retval = File.Exists(Filename);
            }
            catch
            {
            }
            return retval;
        }
        public static void Delete(string Filename)
        {
            try
            {
                File.Delete(Filename);
            }
            catch
            {
            }
        }
        public static FileStream Create(string Filename)
        {
            FileStream fs = null;
            try
            {
                // The stream is returned open; the caller owns it and must dispose it.
                fs = File.Create(Filename);
            }
            catch
            {
            }
            return fs;
        }
    }
}
