namespace alleBex
{
    internal static class InstanceHolder0216
    {
        internal static void Invoke(CableRun run, string value) => run.Circuit = value;
    }
}
