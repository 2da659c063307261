namespace alleBex
{
    internal static class NullableHasValue
    {
        internal static bool Invoke<T>(ref T? value) where T : struct => value.HasValue;
    }
}
