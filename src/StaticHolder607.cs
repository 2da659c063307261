namespace alleBex
{
    internal static class StaticHolder607
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.Length;
    }
}
