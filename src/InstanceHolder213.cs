namespace alleBex
{
    internal static class InstanceHolder213
    {
        internal static void Invoke(CableRun run, string value) => run.Id = value;
    }
}
