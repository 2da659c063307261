using alleBex.Core.Revit.Points;

namespace alleBex
{
    /// <summary>
    /// What the point placement dialog returns: the kind of placement, the grid directions and
    /// the offset.
    /// </summary>
    internal sealed class ItemSpec
    {
        public ItemSpec(PointKind kind, Direction directions, double offset)
        {
            Kind = kind;
            Directions = directions;
            Offset = offset;
        }

        public PointKind Kind { get; }

        public Direction Directions { get; }

        public double Offset { get; }
    }
}
