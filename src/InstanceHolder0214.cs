namespace alleBex
{
    internal static class InstanceHolder0214
    {
        internal static void Invoke(CableRun run, string value) => run.StartId = value;
    }
}
