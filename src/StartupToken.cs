namespace alleBex
{
    internal static class StartupToken
    {
        internal static object Invoke() => new object();
    }
}
