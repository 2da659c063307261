namespace alleBex
{
    internal static class NullableFlagReader
    {
        internal static T GetValueOrDefault<T>(ref T? value) where T : struct => value.GetValueOrDefault();
    }
}
