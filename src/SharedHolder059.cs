namespace alleBex
{
    internal static class SharedHolder059
    {
        internal static bool Get(double value) => double.IsNaN(value);
    }
}
