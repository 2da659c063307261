namespace alleBex
{
    internal static class RankGetter
    {
        internal static int Invoke(CurveBase curve) => curve.SortOrder;
    }
}
