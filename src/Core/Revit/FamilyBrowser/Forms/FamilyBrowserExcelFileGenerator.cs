#if NET48

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using alleBex.Core.Revit.UI.Forms;
using Microsoft.VisualBasic;

namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    internal sealed partial class FamilyBrowserExcelFileGenerator
    {
        internal string Folder { get; }

        private SubcategoryNamingMode SubcategoryNamingMode { get; }

        private string Separator { get; }

        public ContentLibraryData ContentLibrary { get; private set; }

        public string ErrorMessage { get; private set; }

        /// <summary>
        /// The name of the folder the definitions are made for.
        /// </summary>
        internal string Name => new DirectoryInfo(Folder).Name;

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
                library.ContentItems = GetInfo(info, info, SubcategoryNamingMode).ToArray();
                ContentLibrary = library;
            }
        }

        /// <summary>
        /// One item for each family file in the folder and its subfolders. The category is the
        /// first folder below the root; the subcategory is the folders below that, their names
        /// joined with the separator, or only the last of them.
        /// </summary>
        private IEnumerable<ContentItemData> GetInfo(DirectoryInfo root, DirectoryInfo folder, SubcategoryNamingMode namingMode)
        {
            string[] segments = SplitPathSegments(folder.FullName.Substring(root.FullName.Length));
            string[] subcategories = segments.Skip(1).ToArray();
            foreach (FileInfo file in folder.GetFiles("*.rfa"))
            {
                yield return new ContentItemData
                {
                    Family = Path.GetFileNameWithoutExtension(file.Name),
                    Path = file.FullName,
                    CategoryId = segments.FirstOrDefault() ?? "",
                    SubCategoryId = namingMode == SubcategoryNamingMode.Concatenate
                        ? string.Join(Separator, subcategories)
                        : subcategories.LastOrDefault() ?? ""
                };
            }
            foreach (DirectoryInfo subfolder in folder.GetDirectories())
            {
                foreach (ContentItemData item in GetInfo(root, subfolder, namingMode))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Writes a header row of the required columns and one row for each family of the folder.
        /// </summary>
        internal void WriteDefinitions(ComItem worksheet, ProgressTrackerDialog progress)
        {
            GenerateExcelFile();
            ContentItemData[] items = ContentLibrary?.ContentItems ?? throw new InvalidOperationException(ErrorMessage);
            string[] columns =
            {
                CustomLibraryConfiguration.RequiredColumnNames.Family,
                CustomLibraryConfiguration.RequiredColumnNames.Type,
                CustomLibraryConfiguration.RequiredColumnNames.TypeDisplay,
                CustomLibraryConfiguration.RequiredColumnNames.FilePath,
                CustomLibraryConfiguration.RequiredColumnNames.CategoryId,
                CustomLibraryConfiguration.RequiredColumnNames.SubCategoryId,
                CustomLibraryConfiguration.RequiredColumnNames.Manufacturer
            };
            progress.WithStepCount(items.Length);
            for (int column = 0; column < columns.Length; column++)
            {
                SetCell(worksheet, 1, column + 1, columns[column]);
            }
            for (int row = 0; row < items.Length; row++)
            {
                ContentItemData item = items[row];
                string[] values = { item.Family, item.Type, item.TypeDisplay, item.Path, item.CategoryId, item.SubCategoryId, item.Manufacturer };
                for (int column = 0; column < values.Length; column++)
                {
                    SetCell(worksheet, row + 2, column + 1, values[column]);
                }
                progress.Increment();
            }
        }

        private static void SetCell(ComItem worksheet, int row, int column, string value) =>
            Interaction.CallByName(Interaction.CallByName(worksheet.ComObject, "Cells", CallType.Get, row, column), "Value2", CallType.Let, value);

        internal static string[] SplitPathSegments(string relativeDir) {
            string str = relativeDir;
            char[] chSeparators = new char[1];
            chSeparators[0] = Path.DirectorySeparatorChar;
            return str.Split(chSeparators, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
#endif
