using System;
using System.IO;
using System.Windows.Forms;

namespace alleBex
{
    internal static class FileHelper
    {
        /// <summary>
        /// True when the file's folder exists (it is made if missing) and the file is absent, or
        /// present, allowed to be overwritten and not held open elsewhere. With showError, the
        /// reason it cannot be written is shown.
        /// </summary>
        internal static bool EnsureFileCanBeWritten(string path, bool overwrite, bool showError)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                if (!File.Exists(path))
                {
                    return true;
                }
                if (!overwrite)
                {
                    return false;
                }
                using (new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.None))
                {
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                if (showError)
                {
                    MessageBox.Show(ex.Message);
                }
                return false;
            }
        }
    }
}
