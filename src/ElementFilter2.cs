using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    /// <summary>
    /// Lets through the elements that pass every predicate; references pass when no reference
    /// predicate is set or when it accepts them.
    /// </summary>
    internal sealed class ElementFilter2 : ISelectionFilter
    {
        private readonly List<Predicate<Element>> predicates;

        public ElementFilter2(params Predicate<Element>[] predicates)
        {
            this.predicates = (predicates ?? Array.Empty<Predicate<Element>>()).Where(p => p != null).ToList();
        }

        internal Func<Reference, XYZ, bool> ReferencePredicate { get; set; }

        internal ElementFilter2 Where(Predicate<Element> predicate)
        {
            predicates.Add(predicate);
            return this;
        }

        internal ElementFilter2 With(Predicate<Element> predicate) => Where(predicate);

        internal ElementFilter2 IncludeIds(Predicate<Element> predicate) => Where(predicate);

        internal ElementFilter2 AddCondition(Predicate<Element> predicate) => Where(predicate);

        internal ElementFilter2 AddFilter(Predicate<Element> predicate) => Where(predicate);

        public bool AllowElement(Element elem)
        {
            return elem != null && predicates.All(predicate => predicate(elem));
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return ReferencePredicate == null || ReferencePredicate(reference, position);
        }
    }
}
