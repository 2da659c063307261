namespace alleBex
{
    internal static class ParameterHostG
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.DimensionE;
    }
}
