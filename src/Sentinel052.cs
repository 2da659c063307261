namespace alleBex
{
    internal static class Sentinel052
    {
        internal static void Invoke(CableRun run, string value) => run.System = value;
    }
}
