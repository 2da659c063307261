using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The document's conduit types by name (the first of each name).
        /// </summary>
        public static Dictionary<string, ElementId> GetElementIdMap(Document document) =>
            new FilteredElementCollector(document)
                .OfClass(typeof(ConduitType))
                .GroupBy(element => element.Name)
                .ToDictionary(group => group.Key, group => group.First().Id);

        public static Dictionary<string, ElementId> GetElementIdsByName(Document document) => GetElementIdMap(document);

        /// <summary>
        /// The names of the document's fill patterns, in order.
        /// </summary>
        public static IEnumerable<string> GetNames(Document document) =>
            new FilteredElementCollector(document)
                .OfClass(typeof(FillPatternElement))
                .Select(element => element.Name)
                .OrderBy(name => name);
    }
}
