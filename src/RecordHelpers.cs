using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Reads the built-in families of a record: their names, the number their family names end
    /// in, and the axes of their connectors.
    /// </summary>
    internal static class RecordHelpers
    {
        internal static string GetDisplayText(ElementRecord record) => FamilyResourceNames.GetFamilyName(record, false);

        /// <summary>
        /// The number at the end of the element's family name, when the name starts with the
        /// record's family name; hasRecordName tells whether it does.
        /// </summary>
        internal static bool TryGetRecordValue(Element element, ElementRecord record, out int value, out bool hasRecordName)
        {
            value = 0;
            string familyName = ConnectorFilters.GetFamilyName(element);
            hasRecordName = familyName != null && familyName.StartsWith(FamilyResourceNames.GetFamilyName(record, false));
            return hasRecordName && int.TryParse(TextUtilities.GetTrailingText(familyName), out value);
        }

        /// <summary>
        /// The line through the connector along its direction: one unit long when bound,
        /// otherwise unbound.
        /// </summary>
        internal static Line GetAxisLine(Connector connector, bool bound)
        {
            XYZ origin = connector.Origin;
            XYZ direction = connector.CoordinateSystem.BasisZ;
            return bound ? Line.CreateBound(origin, origin + direction) : Line.CreateUnbound(origin, direction);
        }
    }
}
