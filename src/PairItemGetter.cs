namespace alleBex
{
    internal static class PairItemGetter
    {
        internal static TPoint Invoke<TPoint, TDistance>(PointDistancePair<TPoint, TDistance> pair) => pair.Point;
    }
}
