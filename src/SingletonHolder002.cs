namespace alleBex
{
    internal static class SingletonHolder002
    {
        internal static string Invoke(CableRun run) => run.Circuit;
    }
}
