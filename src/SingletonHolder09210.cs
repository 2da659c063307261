namespace alleBex
{
    internal static class SingletonHolder09210
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.DimensionC;
    }
}
