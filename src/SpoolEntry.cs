using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A package: the elements of a document that carry one name, with the sheets and elements
    /// it is exported to and with. <see cref="Sheets"/> and <see cref="Elements"/> keep what
    /// SetSheets and SetElements were given; nothing reads them.
    /// </summary>
    internal sealed class SpoolEntry
    {
        private ViewSheet[] sheets = Array.Empty<ViewSheet>();
        private Element[] elements = Array.Empty<Element>();

        public SpoolEntry(Element root)
        {
            Root = root;
        }

        public Element Root { get; }

        public string Name => ElementNames.GetName(Root);

        public IReadOnlyList<ViewSheet> Sheets => sheets;

        public IReadOnlyList<Element> Elements => elements;

        /// <summary>
        /// One entry for each element of the document that carries the name.
        /// </summary>
        internal static List<SpoolEntry> FindByName(Document document, bool includeElementTypes, bool ignoreCase, string name) =>
            GetNamedElements(document, includeElementTypes, ignoreCase, name).Select(element => new SpoolEntry(element)).ToList();

        /// <summary>
        /// The elements of the document that carry the entry's name, its own root first.
        /// </summary>
        internal Element[] GetRootElements(bool includeElementTypes) =>
            new[] { Root }.Concat(GetNamedElements(Root.Document, includeElementTypes, false, Name).Where(element => element.Id != Root.Id)).ToArray();

        internal void SetSheets(IEnumerable<ViewSheet> viewSheets) => sheets = viewSheets.ToArray();

        internal void SetElements(IEnumerable<Element> selectedElements) => elements = selectedElements.ToArray();

        /// <summary>
        /// The sheets of the document whose name starts with the prefix.
        /// </summary>
        internal static IEnumerable<ViewSheet> GetSheets(Document document, string namePrefix) =>
            new FilteredElementCollector(document).OfClass(typeof(ViewSheet)).Cast<ViewSheet>()
                .Where(sheet => ElementNames.GetName(sheet).StartsWith(namePrefix ?? "", StringComparison.Ordinal));

        private static IEnumerable<Element> GetNamedElements(Document document, bool includeElementTypes, bool ignoreCase, string name)
        {
            var collector = new FilteredElementCollector(document);
            IEnumerable<Element> candidates = includeElementTypes ? collector.ToElements() : collector.WhereElementIsNotElementType().ToElements();
            return candidates.Where(element => string.Equals(ElementNames.GetName(element), name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
        }
    }
}
