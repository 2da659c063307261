namespace alleBex
{
    internal static class Dell
    {
        internal static string Invoke(CableRun run) => run.Id;
    }
}
