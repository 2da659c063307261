namespace alleBex
{
    internal static class StateHolder782
    {
        internal static void Invoke(CableRun run, double value) => run.EstimatedLength = value;
    }
}
