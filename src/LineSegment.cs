using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The line an element of a run follows, with the points taken along it.
    /// </summary>
    internal sealed class LineSegment
    {
        public LineSegment(Line line, IReadOnlyList<XYZ> points)
        {
            Line = line;
            Points = points;
        }

        public Line Line { get; }

        public IReadOnlyList<XYZ> Points { get; }
    }
}
