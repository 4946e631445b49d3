/*
 * Wraps Directory.Exists, Delete and CreateDirectory so that no exception escapes: Exists reports
 * false and Create returns null on failure, while a failed Delete leaves the directory in place
 * without any signal.
 */
using System.IO;

namespace NorleRio
{
    public static class myDirectory
    {
        public static bool Exists(string DirectoryName)
        {
            bool retval = false;
            try
            {
                retval = Directory.Exists(DirectoryName);
            }
            catch
            {
            }
            return retval;
        }
        public static void Delete(string DirectoryName)
        {
            try
            {
                // Without the recursive flag Directory.Delete fails on a non-empty directory, and
                // that failure is ignored here.
                Directory.Delete(DirectoryName);
            }
            catch
            {
            }
        }
        public static DirectoryInfo Create(string DirectoryName)
        {
            DirectoryInfo dirinfo = null;
            try
            {
                dirinfo = Directory.CreateDirectory(DirectoryName);
            }
            catch
            {
            }
            return dirinfo;
        }
    }
}
