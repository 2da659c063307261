using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// A named, saved filter that picks model elements by category. Only the categories are saved and
    /// applied; the designer's rule tree (<see cref="Rules"/>) is neither.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SelectionFilter
    {
        public string Name { get; set; }

        public string Group { get; set; }

        public string SubGroup { get; set; }

        public bool IsNetworkFilter { get; set; }

        /// <summary>
        /// The kind of filter; two filters of one kind may still differ in their categories.
        /// </summary>
        public string TypeOfFilter { get; set; }

        public List<BuiltInCategory> Categories { get; set; } = new List<BuiltInCategory>();

        /// <summary>
        /// The categories of conduit fittings that are placed as family instances.
        /// </summary>
        public static HashSet<BuiltInCategory> GetElectricalConduitFittingCategories_PlacementBased() =>
            new HashSet<BuiltInCategory> { BuiltInCategory.OST_ConduitFitting };

        public ElementFilter CreateFilter() => new ElementMulticategoryFilter(Categories);

        public bool Matches(Element element) =>
            element?.Category != null && Categories.Contains((BuiltInCategory)element.Category.Id.IntegerValue);

        /// <summary>
        /// The ids of the elements that pass the filter: those of the given ids, or of the active
        /// view, or of the whole document.
        /// </summary>
        public IEnumerable<ElementId> Evaluate(Document document, bool activeViewOnly, ICollection<ElementId> elementIds, bool includeElementTypes, View view, Func<Element, bool> predicate)
        {
            if (elementIds != null && elementIds.Count == 0)
                return Enumerable.Empty<ElementId>();
            FilteredElementCollector collector = elementIds != null
                ? new FilteredElementCollector(document, elementIds)
                : view != null || activeViewOnly
                    ? new FilteredElementCollector(document, (view ?? document.ActiveView).Id)
                    : new FilteredElementCollector(document);
            if (!includeElementTypes)
                collector = collector.WhereElementIsNotElementType();
            IEnumerable<Element> elements = collector.WherePasses(CreateFilter());
            if (predicate != null)
                elements = elements.Where(predicate);
            return elements.Select(element => element.Id).ToList();
        }

        public bool SameTypeAs(SelectionFilter other) =>
            other != null
            && string.Equals(TypeOfFilter, other.TypeOfFilter)
            && new HashSet<BuiltInCategory>(Categories).SetEquals(other.Categories);

        /// <summary>
        /// Set on a user's filter of a default filter's kind, which is kept as the user set it.
        /// </summary>
        public BuildSelectionFilter? ObjectsToKeep { get; set; }

        public void AttachObjectsToKeep(BuildSelectionFilter build) => ObjectsToKeep = build;

        public string ToCustomSerializedString() => JsonConvert.SerializeObject(this);

        public static SelectionFilter FromCustomSerializedString(string value) =>
            string.IsNullOrEmpty(value) ? null : JsonConvert.DeserializeObject<SelectionFilter>(value);

        /// <summary>
        /// The filter as base64 text, for storing inside other settings.
        /// </summary>
        public string Encode() => Convert.ToBase64String(Encoding.UTF8.GetBytes(ToCustomSerializedString()));

        public static SelectionFilter Decode(string value) =>
            string.IsNullOrEmpty(value) ? null : FromCustomSerializedString(Encoding.UTF8.GetString(Convert.FromBase64String(value)));

        /// <summary>
        /// The operations of the filter's rule tree, as the designer built them. Kept in memory only: not
        /// saved, and not read by <see cref="CreateFilter"/> or <see cref="Matches"/>. The first commit holds
        /// no leaf rules and no code to apply the tree (<see cref="SelectionFilterOperand"/> is empty).
        /// </summary>
        [JsonIgnore]
        public List<SelectionFilterOperation> Rules { get; } = new List<SelectionFilterOperation>();
    }
}
