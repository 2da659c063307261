using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Electrical.Cables;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// One capacity map of the wire capacity sheet.
    /// </summary>
    internal sealed class WireCapacityMapData
    {
        public WireCapacityMapData(Document document, int mapIndex, List<NamedDataList<CableCapacityRouteData>> sheetData)
        {
            CableCapacityMapRouteData = sheetData[mapIndex];
        }

        /// <summary>
        /// The map's routes, by code name.
        /// </summary>
        public NamedDataList<CableCapacityRouteData> CableCapacityMapRouteData { get; }
    }
}
