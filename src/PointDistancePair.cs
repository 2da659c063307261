namespace alleBex
{
    internal sealed class PointDistancePair<TPoint, TDistance>
    {
    }
}
