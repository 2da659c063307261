using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A segment with branch ends: each end names the segment joined there and the direction
    /// that leads out to it.
    /// </summary>
    internal abstract class CurveBase : WireSegment
    {
        private protected CurveBase(int id, int segmentId, Element element)
            : base(id, segmentId, element)
        {
        }

        internal abstract IEnumerable<Endpoint> Endpoints { get; }

        internal readonly struct Endpoint
        {
            public Endpoint(WireSegment segment, XYZ direction)
            {
                Segment = segment;
                Direction = direction;
            }

            public WireSegment Segment { get; }

            public XYZ Direction { get; }
        }
    }
}
