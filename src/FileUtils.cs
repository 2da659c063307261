using System;
using System.IO;

namespace alleBex
{
    internal static class FileUtils
    {
        internal static bool SafeDeleteFilename(string fileName, out string error)
        {
            try
            {
                File.Delete(fileName);
                error = null;
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
    }
}
