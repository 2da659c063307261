using System;

namespace alleBex
{
    internal static class SegmentVerticalExtent
    {
        internal static double Invoke(LineSegment segment) => Math.Abs(segment.Line.GetEndPoint(1).Z - segment.Line.GetEndPoint(0).Z);
    }
}
