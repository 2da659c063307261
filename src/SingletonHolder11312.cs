namespace alleBex
{
    internal static class SingletonHolder11312
    {
        internal static double Get(ref double? value, double fallback) => value ?? fallback;
    }
}
