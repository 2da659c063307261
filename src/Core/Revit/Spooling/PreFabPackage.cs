using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// A prefabrication package: an assembly of the parts that are built together, with the sheet
    /// that documents it.
    /// </summary>
    internal sealed class PreFabPackage
    {
        public PreFabPackage(AssemblyInstance assembly)
        {
            Assembly = assembly;
        }

        public AssemblyInstance Assembly { get; }

        public string SpoolName => Assembly.Name;

        public ViewSheet ViewSheet { get; private set; }

        /// <summary>
        /// Finds the package's sheet among the given sheets, by sheet number, and keeps it.
        /// </summary>
        public ViewSheet GetViewSheet(IEnumerable<ViewSheet> viewSheets)
        {
            string sheetNumber = SpoolName.ToSpoolSheetNumber();
            ViewSheet = viewSheets.FirstOrDefault(sheet => sheet.SheetNumber == sheetNumber);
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
