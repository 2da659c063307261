using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The family type of the given type and family name, or null.
        /// </summary>
        public static FamilySymbol GetElements(Document document, string typeName, string familyName) =>
            new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(symbol => symbol.Name == typeName && symbol.FamilyName == familyName);

        /// <summary>
        /// The document's levels from the lowest up.
        /// </summary>
        public static Level[] Lookup(Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>().OrderBy(level => level.Elevation).ToArray();

        internal static Dictionary<ViewType, string> ViewTypeNames => viewTypeNames;

        /// <summary>
        /// The UI document that the selection in progress works in.
        /// </summary>
        public static UIDocument Context { get; private set; }

        public static void SetContext(UIDocument uiDocument) => Context = uiDocument;

        /// <summary>
        /// Whether the view shows the element.
        /// </summary>
        public static bool IsInView(Element element, View view) =>
            new FilteredElementCollector(element.Document, view.Id).ToElementIds().Contains(element.Id);

        /// <summary>
        /// A collector over the given ids, else over the view's elements, else over the whole
        /// document.
        /// </summary>
        public static FilteredElementCollector CollectElements(Document document, ElementId viewId, ICollection<ElementId> elementIds) =>
            elementIds != null ? new FilteredElementCollector(document, elementIds)
            : viewId != null ? new FilteredElementCollector(document, viewId)
            : new FilteredElementCollector(document);

        private static readonly HashSet<BuiltInCategory> supportedHostCategories = new HashSet<BuiltInCategory>
        {
            BuiltInCategory.OST_Floors,
            BuiltInCategory.OST_Roofs,
            BuiltInCategory.OST_Ceilings,
            BuiltInCategory.OST_StructuralFraming,
        };

        /// <summary>
        /// Whether a hanger can hang from the element: floors, roofs, ceilings and structural
        /// framing.
        /// </summary>
        public static bool IsSupportedHost(Element element) =>
            element?.Category != null && supportedHostCategories.Contains(element.Category.BuiltInCategory);
    }
}
