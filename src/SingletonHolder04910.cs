namespace alleBex
{
    internal static class SingletonHolder04910
    {
        internal static void Invoke(CableRun run, string value) => run.OwnerId = value;
    }
}
