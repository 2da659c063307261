#if NET48

using System;
using System.IO;
using System.Linq;

namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    internal sealed partial class FamilyBrowserExcelFileGenerator
    {
        internal string Folder { get; }

        private SubcategoryNamingMode SubcategoryNamingMode { get; }

        private string Separator { get; }

        public ContentLibraryData ContentLibrary { get; private set; }

        public string ErrorMessage { get; private set; }

        public FamilyBrowserExcelFileGenerator(
            string folder,
            SubcategoryNamingMode subcategoryNamingMode,
            string separator)
        {
            Folder = folder;
            SubcategoryNamingMode = subcategoryNamingMode;
            Separator = separator;
        }

        public void GenerateExcelFile()
        {
            if (string.IsNullOrEmpty(Folder))
            {
                ErrorMessage = "Folder is missing.";
            }
            else
            {
                DirectoryInfo info = new DirectoryInfo(Folder);
                ContentLibraryData library = new ContentLibraryData();
                library.Items = GetInfo(info, info, SubcategoryNamingMode).ToArray();
                ContentLibrary = library;
            }
        }

        internal static string[] SplitPathSegments(string relativeDir) {
            string str = relativeDir;
            char[] chSeparators = new char[1];
            chSeparators[0] = Path.DirectorySeparatorChar;
            return str.Split(chSeparators, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
#endif
