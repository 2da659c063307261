namespace alleBex
{
    internal static class SlotHolder20
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.OverallLength;
    }
}
