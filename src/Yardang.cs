namespace alleBex
{
    internal static class Yardang
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.DimensionB;
    }
}
