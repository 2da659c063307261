namespace alleBex
{
    internal static class NullableGetValue
    {
        internal static T Invoke<T>(ref T? value) where T : struct => value.Value;
    }
}
