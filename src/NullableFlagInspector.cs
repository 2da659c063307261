namespace alleBex
{
    internal static class NullableFlagInspector
    {
        internal static bool HasValue<T>(ref T? value) where T : struct => value.HasValue;
    }
}
