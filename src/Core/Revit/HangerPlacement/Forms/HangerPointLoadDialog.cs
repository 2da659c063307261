using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.HangerPlacement.Forms
{
    /// <summary>
    /// Estimates the point load of the picked fabrication parts, their summed weight, and shows
    /// it.
    /// </summary>
    internal static class HangerPointLoadDialog
    {
        /// <summary>
        /// Keeps the fabrication parts among the elements; false when there are none.
        /// </summary>
        internal static bool TryGetPointLoadElements(IEnumerable<Element> elements, out Element[] selectedElements, out double pointLoad)
        {
            FabricationPart[] parts = elements.OfType<FabricationPart>().ToArray();
            selectedElements = parts;
            pointLoad = parts.Sum(part => part.Weight);
            return parts.Length > 0;
        }

        /// <summary>
        /// Shows the status line and the point load; the elements are left as they are.
        /// </summary>
        internal static bool ShowPointLoads(Element[] elements, double pointLoad, EstimatePointLoadsSettingsData settings, string statusMessage, bool showDialog, bool writeParameters)
        {
            if (showDialog)
                MessageDialog.Show(statusMessage + pointLoad.ToString(CultureInfo.CurrentCulture), statusMessage);
            return elements.Length > 0;
        }
    }
}
