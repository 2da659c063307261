namespace alleBex
{
    internal static class InstanceHolder0878
    {
        internal static void Invoke(CableRun run, string value) => run.Feed = value;
    }
}
