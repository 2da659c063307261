using static Talnelia.Autodesk.Revit.PublicDefinitions;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// Finds the point family's types and the numbers of the points placed from them.
    /// </summary>
    internal static class PointUtilities
    {
        // The first commit does not show the point family's name: it stays empty.
        internal static string PointFamilyName => "";

        private static IEnumerable<FamilySymbol> GetFamilySymbols(Document document) =>
            new FilteredElementCollector(document)
                .OfClass(typeof(FamilySymbol))
                .Cast<FamilySymbol>()
                .Where(symbol => symbol.FamilyName == PointFamilyName);

        /// <summary>
        /// Null when the document has no point type of that name; the message then names it.
        /// </summary>
        internal static FamilySymbol FindFamilySymbol(Document document, string familyTypeName, out string errorMessage)
        {
            FamilySymbol symbol = GetFamilySymbols(document).FirstOrDefault(item => item.Name == familyTypeName);
            errorMessage = symbol == null ? familyTypeName : null;
            return symbol;
        }

        internal static string[] GetFamilyTypeNames() =>
            GetFamilySymbols(ActiveDocumentContext.ActiveDocument).Select(symbol => symbol.Name).OrderBy(name => name).ToArray();

        /// <summary>
        /// The numbers of the points placed from the type.
        /// </summary>
        internal static IEnumerable<string> GetPointNames(FamilySymbol symbol) =>
            new FilteredElementCollector(symbol.Document)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(instance => instance.Symbol.Id == symbol.Id)
                .Select(instance => ConnectorFilters.GetParameterValue<string>(instance, ResourceStrings.Get(89003), "", ParameterScope.Instance))
                .Where(name => name.Length > 0)
                .Distinct();

        internal static IEnumerable<string> GetPointNames(FamilyInstance point) => GetPointNames(point.Symbol);

        /// <summary>
        /// A point number ends in digits, so that the next one can be counted from it.
        /// </summary>
        internal static bool IsValidPointNumber(string text) => TextUtilities.ParseNumberedString(text, out _, out _);
    }
}
