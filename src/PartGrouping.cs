using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Sorts picked straight MEP elements into groups of parallel parts, and a group into its
    /// collinear runs.
    /// </summary>
    internal static class PartGrouping
    {
        internal static IEnumerable<MepPart[]> GroupElements(IEnumerable<Element> elements)
        {
            var groups = new List<List<MepPart>>();
            foreach (var part in elements.Select(element => new MepPart(element)).Where(part => part.Line != null))
            {
                var group = groups.FirstOrDefault(g => IsParallel(g[0].Line, part.Line));
                if (group == null)
                    groups.Add(new List<MepPart> { part });
                else
                    group.Add(part);
            }
            return groups.Select(group => group.ToArray());
        }

        /// <summary>
        /// The runs of collinear parts in the group; with eachPartAlone every part is its own run.
        /// </summary>
        internal static IEnumerable<MepPart[]> SplitGroup(MepPart[] group, bool eachPartAlone)
        {
            if (eachPartAlone)
                return group.Select(part => new[] { part });
            var runs = new List<List<MepPart>>();
            foreach (var part in group)
            {
                var run = runs.FirstOrDefault(r => IsCollinear(r[0].Line, part.Line));
                if (run == null)
                    runs.Add(new List<MepPart> { part });
                else
                    run.Add(part);
            }
            return runs.Select(run => run.ToArray());
        }

        private static bool IsParallel(Line first, Line second) =>
            first.Direction.CrossProduct(second.Direction).GetLength() < 1e-6;

        private static bool IsCollinear(Line first, Line second) =>
            IsParallel(first, second) && (second.Origin - first.Origin).CrossProduct(first.Direction).GetLength() < 1e-6;
    }
}
