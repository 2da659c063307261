namespace alleBex
{
    internal static class StaticHolder0233
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.DimensionA;
    }
}
