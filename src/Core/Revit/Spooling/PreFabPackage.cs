using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// A prefabrication package: an assembly of the parts that are built together, with the sheet
    /// that documents it.
    /// </summary>
    internal sealed class PreFabPackage : Sheets.Forms.SheetData
    {
        public PreFabPackage(AssemblyInstance assembly)
        {
            Assembly = assembly;
        }

        public AssemblyInstance Assembly { get; }

        public string SpoolName => Assembly.Name;

        public string Name => Assembly.PreFabPackageNameValue();

        public string Status => Assembly.GetSpoolStatus();

        /// <summary>
        /// Empty, not null, when no member has a level.
        /// </summary>
        public string Level => Assembly.GetSpoolLevel()?.Name ?? string.Empty;

        public ViewSheet ViewSheet { get; private set; }

        /// <summary>
        /// The names of the sheet's title block and its type, set with the sheet.
        /// </summary>
        public string TitleBlock { get; set; }

        public string TitleBlockType { get; set; }

        /// <summary>
        /// Finds the package's sheet among the given sheets, by sheet number, and keeps it with
        /// its title block.
        /// </summary>
        public ViewSheet GetViewSheet(IEnumerable<ViewSheet> viewSheets)
        {
            string sheetNumber = SpoolName.ToSpoolSheetNumber();
            ViewSheet = viewSheets.FirstOrDefault(sheet => sheet.SheetNumber == sheetNumber);
            this.ApplyTitleBlock();
            return ViewSheet;
        }

        public IEnumerable<Element> GetElements() =>
            Assembly.GetMemberIds().Select(Assembly.Document.GetElement);

        /// <summary>
        /// The parts nested in the package's family instances.
        /// </summary>
        public IEnumerable<Element> GetNestedElements() =>
            GetElements()
                .OfType<FamilyInstance>()
                .SelectMany(instance => instance.GetSubComponentIds())
                .Select(Assembly.Document.GetElement);
    }
}
