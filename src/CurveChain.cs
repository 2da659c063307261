/*
 * Supplies a chain of curve segments with a start point derived once from the segments' curve
 * start points and then cached.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed record CurveChain(List<CurveSegment> Entries)
    {
        private XYZ StartPoint { get; set; }

        public XYZ GetStartPoint()
        {
            return this.StartPoint ??= ConnectorFilters.GetElementLocation(this.Entries.Select(e => e.Curve.GetEndPoint(0)));
        }
    }
}
