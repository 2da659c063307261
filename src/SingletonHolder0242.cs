namespace alleBex
{
    internal static class SingletonHolder0242
    {
        internal static double GetValue(SpanAdjustment adjustment) => adjustment.Angle;
    }
}
