/*
 * Wraps a list of element lines as a path whose start point is computed up front in the
 * constructor from the start points of its lines.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class LinePath : PathBase
    {
        private readonly IReadOnlyList<ElementLine> lines;

        public LinePath(IReadOnlyList<ElementLine> lines)
        {
            this.lines = lines;
            this.StartPoint = ConnectorFilters.GetElementLocation(this.Lines.Select(line => line.Line.GetEndPoint(0)));
        }

        public IReadOnlyList<ElementLine> Lines => lines;
    }
}
