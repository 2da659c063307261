/*
 * Builds a short horizontal stub that extends a PushEntry straight past one of its ends and links
 * itself as that straight's previous or next neighbour. The constructor sets the stub's line and
 * links. TryJoin later attaches a root segment on the free side, and TryReconnect swaps the
 * straight reference. Reversing and splitting throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class EdgeSegment : CurveBase
    {
        private readonly double _length;
        private readonly Line _line;
        private PushEntry _sraight;
        private readonly int _end;

        internal EdgeSegment(PushEntry exteriorStraight, int endId, int poinOfConnectionId, double offset = 1.0)
            : base(exteriorStraight.Id, poinOfConnectionId, RouteDirection.Horizontal)
        {
            Straight = exteriorStraight;
            _end = endId;
            _length = offset;
            var origin = exteriorStraight.GetPoint(endId);
            // The stub points away from the straight, yet the line keeps the straight's direction.
            // Example with offset 1 and direction (1,0,0): endId 1 at (10,0,0) gives (10,0,0) to
            // (11,0,0); endId 0 at (0,0,0) gives (-1,0,0) to (0,0,0).
            var direction = endId == 0 ? exteriorStraight.Line.Direction.Negate() : exteriorStraight.Line.Direction;
            var end = origin.Add(offset * direction);
            _line = endId == 0 ? Line.CreateBound(end, origin) : Line.CreateBound(origin, end);

            // A stub at end 0 sits before the straight, so the straight becomes its Next; at end 1
            // it sits after, so it becomes its Previous.
            if (End == 0) { Next = Straight; Straight.Previous = this; }
            else { Previous = Straight; Straight.Next = this; }

            Transform = Line.ComputeDerivatives(0.5, true);
        }

        public override double Length => _length;
        private Line Line => _line;
        private PushEntry Straight { get => _sraight; set => _sraight = value; }
        internal int End => _end;

        internal override XYZ GetPoint(int index) => Line.GetEndPoint(index);

        internal override IEnumerable<Endpoint> Endpoints
        {
            get
            {
                var origins = new Endpoint[2];
                origins[0] = new Endpoint(Previous, Center.Negate());
                origins[1] = new Endpoint(Next, Center);
                return new ReadOnlyList<Endpoint>(origins);
            }
        }
        internal override int PointCount => 2;
        internal override void Reverse() => throw new NotSupportedException();
        internal override void Split(WireSegment other, bool alignToOtherForForcedConnector = false) => throw new NotSupportedException();
        internal override bool ContainsPoint(XYZ locationPoint, double tolerance = 15)
        {
            var point = locationPoint;
            // The line's direction is flipped for end 0, so the direction passed on always points
            // outward, away from the straight.
            var direction = End != 0 ? Line.Direction : Line.Direction.Negate();
            return ConnectorFilters.PointWithinTolerance(point, direction, tolerance);
        }
        internal override bool TryProjectPoint(XYZ point, double max, out Line line)
        {
            var segment = ConnectorFilters.Unbound(Line);
            return IntersectsCylinder(segment, point, max, Line.GetEndPoint(1), out line);
        }
        internal override bool TryReconnect(WireSegment other, WireSegment replacement)
        {
            // Only the straight reference is replaced; Previous and Next are left as they are.
            if (ReferenceEquals(other, Straight))
            {
                Straight = (PushEntry)replacement;
                return true;
            }
            return false;
        }

        internal override bool TryJoin(WireSegment root, double tolerance = 15, bool flow = false)
        {
            // Refuses the join when the free side, Previous for end 0 or Next for end 1, is
            // already linked.
            if (End == 0 && Previous != null || End == 1 && Next != null) return false;
            var connectorPoint = ConnectorFilters.FindConnectorOrigin(root.GetStartPoint(), Element)
                ?? ConnectorFilters.FindConnectorOrigin(root.GetEndPoint(), Element);
            // With flow set, the root's Center is used; otherwise the reversed unit direction of
            // the connector found at either end of the root.
            var flowDirection = flow ? root.Center : ConnectorFilters.GetConnectorDirection(connectorPoint).Normalize().Negate();
            if (!ContainsPoint(flowDirection, tolerance)) { return false; }
            if (End == 0)
            {
                root.Update();
                Previous = root;
            }
            else
            {
                Next = root;
            }
            return true;
        }
    }
}
