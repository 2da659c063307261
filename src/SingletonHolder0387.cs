namespace alleBex
{
    internal static class SingletonHolder0387
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.Mark1;
    }
}
