namespace alleBex
{
    internal static class GammaHolder3
    {
        internal static string Invoke(CableRun run) => run.StartId;
    }
}
