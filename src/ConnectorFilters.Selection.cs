using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Starts a pick with nothing selected.
        /// </summary>
        public static void Initialize(Selection selection) => ClearSelection(selection);

        /// <summary>
        /// Element types are left out of picks and totals.
        /// </summary>
        public static bool IsExcluded(Element element) => element is ElementType;
    }
}
