using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A segment with branch ends: each end names the segment joined there and the direction
    /// that leads out to it.
    /// </summary>
    internal abstract class CurveBase : WireSegment, IGraphSegment
    {
        private readonly List<string> startRunIds = new List<string>();
        private readonly List<string> finishRunIds = new List<string>();

        private protected CurveBase(int id, int segmentId, Element element)
            : base(id, segmentId, element)
        {
        }

        internal abstract IEnumerable<Endpoint> Endpoints { get; }

        /// <summary>
        /// The ids of the runs that start here.
        /// </summary>
        internal List<string> StartRunIds => startRunIds;

        /// <summary>
        /// The ids of the runs that finish here.
        /// </summary>
        internal List<string> FinishRunIds => finishRunIds;

        /// <summary>
        /// How many runs pass here.
        /// </summary>
        internal int Count => Runs.Count();

        /// <summary>
        /// An edge to each segment joined at a branch end.
        /// </summary>
        public IReadOnlyList<GraphEdge> OutEdges => Endpoints
            .Select(endpoint => endpoint.Segment as CurveBase)
            .Where(segment => segment != null)
            .Select(segment => new GraphEdge(this, segment))
            .ToList();

        XYZ IGraphSegment.Center => Center;

        void IGraphSegment.Refresh() => Update();

        /// <summary>
        /// Joins the segment at the end of this one, unless a segment is joined there already.
        /// Where <paramref name="force"/> is set the segment replaces it; otherwise the segment's
        /// start must lie within <paramref name="tolerance"/> of this one's end.
        /// </summary>
        internal bool TryConnect(WireSegment segment, double tolerance, bool force)
        {
            if (!force && (NextSegment != null || segment.GetStartPoint().DistanceTo(GetEndPoint()) > tolerance))
            {
                return false;
            }
            NextSegment = segment;
            return true;
        }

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
