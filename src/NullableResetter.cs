namespace alleBex
{
    internal static class NullableResetter
    {
        internal static void ResetNullableConnectionMode<T>(ref T? value) where T : struct => value = null;
    }
}
