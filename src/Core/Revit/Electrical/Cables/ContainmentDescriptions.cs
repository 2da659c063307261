using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Electrical.Cables
{
    internal static class ContainmentDescriptions
    {
        /// <summary>
        /// The containment's size as the document's units show a conduit size.
        /// </summary>
        public static string getDescription(this double containmentSize, Document document, string language) =>
            ConnectorFilters.CompareSizeValue(containmentSize, document, SpecTypeId.ConduitSize, false);
    }
}
