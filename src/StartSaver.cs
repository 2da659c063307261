namespace alleBex
{
    internal static class StartSaver
    {
        internal static string Invoke(CableRun run) => run.Start;
    }
}
