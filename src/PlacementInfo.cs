using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A placement across the run ends at a branch: the ends in order, the hub point on the
    /// branch line, the span along the branch and the two cross directions with their ranges.
    /// </summary>
    internal sealed class PlacementInfo
    {
        public PlacementInfo(ConnectorQueries traversal, BranchNode branch, ConnectorEnd[] slots, XYZ hubPoint, XYZ direction,
            double start, double end, (XYZ First, XYZ Second) directions, (double First, double Second) intersections, (double First, double Second) zFixes)
        {
            Traversal = traversal;
            Branch = branch;
            Slots = slots;
            HubPoint = hubPoint;
            Direction = direction;
            Start = start;
            End = end;
            Directions = directions;
            Intersections = intersections;
            ZFixes = zFixes;
        }

        public ConnectorQueries Traversal { get; }

        public BranchNode Branch { get; }

        public ConnectorEnd[] Slots { get; }

        public XYZ HubPoint { get; }

        public XYZ Direction { get; }

        public double Start { get; }

        public double End { get; }

        public (XYZ First, XYZ Second) Directions { get; }

        public (double First, double Second) Intersections { get; }

        public (double First, double Second) ZFixes { get; }
    }
}
