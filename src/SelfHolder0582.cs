namespace alleBex
{
    internal static class SelfHolder0582
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.FittingOutsideDiameter;
    }
}
