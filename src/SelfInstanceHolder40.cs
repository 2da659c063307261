namespace alleBex
{
    internal static class SelfInstanceHolder40
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.End2;
    }
}
