namespace alleBex
{
    internal static class InstanceHolder0124
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.BendRadius;
    }
}
