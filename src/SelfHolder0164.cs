namespace alleBex
{
    internal static class SelfHolder0164
    {
        internal static bool Invoke(bool value) => value;
    }
}
