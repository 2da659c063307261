namespace alleBex
{
    /// <summary>
    /// A point with its distance along a direction, for sorting points by that distance.
    /// </summary>
    internal sealed class PointDistancePair<TPoint, TDistance>
    {
        public PointDistancePair(TPoint point, TDistance distance)
        {
            Point = point;
            Distance = distance;
        }

        public TPoint Point { get; }

        public TDistance Distance { get; }
    }
}
