namespace alleBex
{
    internal static class InstanceHolder08511
    {
        internal static double Invoke(CableRun run) => run.EstimatedLength;
    }
}
