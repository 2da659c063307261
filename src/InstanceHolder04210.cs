namespace alleBex
{
    internal static class InstanceHolder04210
    {
        internal static void Invoke(CableRun run, double value) => run.ModeledLength = value;
    }
}
