using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The text as an item editor keeps it once its user has left it: without surrounding
        /// blanks.
        /// </summary>
        internal static string Apply(string text) => text.Trim();

        /// <summary>
        /// Whether the element can belong to a package: a family instance or an assembly.
        /// </summary>
        internal static bool IsSupported(Element element) => element is FamilyInstance || element is AssemblyInstance;

        /// <summary>
        /// Whether the element shows in the active view of its document.
        /// </summary>
        internal static bool IsVisible(Element element) => element.Document.ActiveView == null || !element.IsHidden(element.Document.ActiveView);

        /// <summary>
        /// The 3D view of the name, made when the document has none.
        /// </summary>
        internal static View3D GetOrCreate3DView(Document document, string viewName)
        {
            View3D view = new FilteredElementCollector(document).OfClass(typeof(View3D)).Cast<View3D>()
                .FirstOrDefault(candidate => !candidate.IsTemplate && candidate.Name == viewName);
            if (view != null)
            {
                return view;
            }
            ViewFamilyType viewFamilyType = new FilteredElementCollector(document).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>()
                .First(type => type.ViewFamily == ViewFamily.ThreeDimensional);
            RunInTransaction(document, viewName, () =>
            {
                view = View3D.CreateIsometric(document, viewFamilyType.Id);
                view.Name = viewName;
            });
            return view;
        }

        /// <summary>
        /// The parts nested in the element, with the element itself first when asked, and the
        /// parts of the parts when asked.
        /// </summary>
        internal static IEnumerable<Element> GetSubElements(Element element, bool includeSelf, bool recursive)
        {
            IEnumerable<Element> parts = element is FamilyInstance instance
                ? instance.GetSubComponentIds().Select(element.Document.GetElement)
                : Enumerable.Empty<Element>();
            if (recursive)
            {
                parts = parts.SelectMany(part => GetSubElements(part, true, true));
            }
            return includeSelf ? new[] { element }.Concat(parts) : parts;
        }

        /// <summary>
        /// A view that is no sheet has no schedule instances to add.
        /// </summary>
        public static void AddScheduleInstancesToSheet(this View view) => AddScheduleInstancesToSheet(view as ViewSheet);
    }
}
