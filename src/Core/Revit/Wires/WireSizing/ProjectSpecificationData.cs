using System.Collections.Generic;
using alleBex.Core.Revit.Electrical.Cables;

namespace alleBex.Core.Revit.Wires.WireSizing
{
    /// <summary>
    /// The project's wire sizing tables.
    /// </summary>
    internal sealed class ProjectSpecificationData
    {
        public static ProjectSpecificationData Instance { get; } = new ProjectSpecificationData();

        /// <summary>
        /// The capacity maps of the wire capacity sheet, each a table of routes.
        /// </summary>
        public List<NamedDataList<CableCapacityRouteData>> WireCapacitySheetData { get; } = new List<NamedDataList<CableCapacityRouteData>>();
    }
}
