/*
 * Holds two read-only lists of element lines and, once at construction, sets the path's start
 * point from the first endpoint of every line in both lists.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex;

namespace alleBex
{
    internal sealed class LineGeometry : PathBase
    {
        private readonly IReadOnlyList<ElementLine> lines1;
        private readonly IReadOnlyList<ElementLine> lines2;

        public LineGeometry(IReadOnlyList<ElementLine> lines1, IReadOnlyList<ElementLine> lines2)
        {
            this.lines1 = lines1;
            this.lines2 = lines2;

            var allEndpoints = Lines1.Concat(Lines2);

            // Lines1 comes before Lines2 in the sequence passed to GetElementLocation, and only
            // endpoint 0 of each line is used.
            this.StartPoint = ConnectorFilters.GetElementLocation(allEndpoints.Select(l => l.Line.GetEndPoint(0)));
        }

        public IReadOnlyList<ElementLine> Lines1
        {
            get { return lines1; }
        }

        public IReadOnlyList<ElementLine> Lines2
        {
            get { return lines2; }
        }
    }
}
