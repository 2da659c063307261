/*
 * Searches one level below a set of candidate values and lazily yields each child that an equality
 * matcher accepts against a probe value.
 */
using System.Collections.Generic;

#region Revit specific Namespaces

#region Revit Namespaces

using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Electrical;
#endregion Revit Namespaces

#endregion Revit specific Namespaces



namespace alleBex
{
    internal sealed class EqualityFilter : SequenceOperator
    {
        internal EqualityMatcher Equality;

        public EqualityFilter(EqualityMatcher equality)
        {
            Equality = equality;
        }
        public override IEnumerable<ValueHolder2> FindMatches(ValueHolder2 probe,
            IEnumerable<ValueHolder2> candidates, IValueComparer state)
        {
            // Candidates are flattened one level, so the candidates themselves are never tested.
            // Matching children come out in candidate order, and nothing is read until the caller
            // iterates.
            foreach (var candidate in candidates)
            foreach (var child in candidate)
                if (Equality.Matches(probe, child, state))
                    yield return child;
        }
    }
}
