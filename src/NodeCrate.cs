namespace alleBex
{
    internal static class NodeCrate
    {
        internal static void Invoke(CableRun run, double value) => run.Size = value;
    }
}
