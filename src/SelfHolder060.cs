namespace alleBex
{
    internal static class SelfHolder060
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.DimensionD;
    }
}
