namespace alleBex
{
    internal static class InstanceHolder1075
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.Deduct;
    }
}
