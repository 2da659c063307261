namespace alleBex
{
    internal static class InstanceHolder0413
    {
        internal static string Invoke(char value) => value.ToString();
    }
}
