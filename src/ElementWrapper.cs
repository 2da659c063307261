using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A location area: a family instance that gives its name as the location of the model
    /// elements inside it. The elements found inside the areas are tracked until the locations
    /// are applied.
    /// </summary>
    internal partial class ElementWrapper
    {
        /// <summary>
        /// The tracked elements, each with the area that holds it (null when none does).
        /// </summary>
        private static readonly Dictionary<ElementId, ElementWrapper> trackedElements = new Dictionary<ElementId, ElementWrapper>();

        public ElementWrapper(FamilyInstance familyInstance)
        {
            _element = familyInstance;
            _linkedElementId = ElementId.InvalidElementId;
            _distinctId = familyInstance.Id.ToString();
        }

        private static string LocationParameterName => ResourceStrings.GetString(51366);

        internal static IEnumerable<ElementId> SelectedIds => trackedElements.Keys.ToList();

        internal bool IsPinned => Element.Pinned;

        /// <summary>
        /// The name the area gives to the elements inside it.
        /// </summary>
        internal string InceptionKey { get; set; }

        internal string LocationName { get; set; }

        internal static IEnumerable<FamilyInstance> CollectInstances(Document document, ElementFilter filter) =>
            new FilteredElementCollector(document).OfClass(typeof(FamilyInstance)).WherePasses(filter).Where(IsSupported).Cast<FamilyInstance>().ToList();

        internal static bool IsSupported(Element element) => element is FamilyInstance;

        internal static void ResetCache() => trackedElements.Clear();

        internal static void Track(Element element)
        {
            if (!trackedElements.ContainsKey(element.Id))
            {
                trackedElements.Add(element.Id, null);
            }
        }

        /// <summary>
        /// Writes to every tracked element, except the kept ones, the name of the area that holds
        /// it, or an empty name when none does.
        /// </summary>
        internal static void ApplyLocations(HashSet<ElementId> keptIds)
        {
            Document document = ActiveDocumentContext.ActiveDocument;
            ConnectorFilters.RunInTransaction(document, ResourceStrings.GetString(52163), () =>
            {
                foreach (KeyValuePair<ElementId, ElementWrapper> tracked in trackedElements.Where(pair => !keptIds.Contains(pair.Key)))
                {
                    document.GetElement(tracked.Key)?.SetParameter(LocationParameterName, tracked.Value?.InceptionKey ?? "");
                }
            });
        }

        /// <summary>
        /// Tracks the elements of the view inside the area that no smaller area holds yet (the
        /// areas are loaded smallest first).
        /// </summary>
        internal void LoadFromView(View3D view)
        {
            BoundingBoxXYZ box = Element.get_BoundingBox(view);
            if (box == null)
            {
                return;
            }
            IEnumerable<Element> inside = new FilteredElementCollector(Element.Document, view.Id)
                .WhereElementIsNotElementType()
                .WherePasses(new BoundingBoxIntersectsFilter(new Outline(box.Min, box.Max)))
                .Where(element => element.Id != Element.Id);
            foreach (Element element in inside)
            {
                if (!trackedElements.TryGetValue(element.Id, out ElementWrapper area) || area == null)
                {
                    trackedElements[element.Id] = this;
                }
            }
        }

        /// <summary>
        /// Reads the location name stored on the area.
        /// </summary>
        internal void Prepare()
        {
            LocationName = Element.GetParameterValue<string>(LocationParameterName);
        }

        internal Element GetHostElement() => (Element as FamilyInstance)?.Host;

        /// <summary>
        /// Marks on the area whether it is one of the given elements.
        /// </summary>
        internal void SetParameter(string name, HashSet<ElementId> ids)
        {
            ConnectorFilters.RunInTransaction(Element.Document, name, () => Element.SetParameter(name, ids != null && ids.Contains(Element.Id) ? 1 : 0));
        }

        /// <summary>
        /// Hides the area in the view when it is one of the given elements.
        /// </summary>
        internal void HideInView(View3D view, HashSet<ElementId> ids)
        {
            if (ids.Contains(Element.Id))
            {
                ConnectorFilters.RunInTransaction(Element.Document, view.Name, () => view.HideElements(new List<ElementId> { Element.Id }));
            }
        }
    }
}
