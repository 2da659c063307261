namespace alleBex
{
    internal static class InstanceHolder0424
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.End1;
    }
}
