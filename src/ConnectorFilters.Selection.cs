using System.Collections.Generic;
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

        /// <summary>
        /// The element of the id, or every element of the document when no element is given.
        /// </summary>
        public static IEnumerable<Element> Collect(Document document, ElementId elementId, FilterMode mode)
        {
            Element element = elementId == null ? null : document.GetElement(elementId);
            if (element != null)
                return new[] { element };
            return new FilteredElementCollector(document).WhereElementIsNotElementType();
        }
    }
}
