namespace alleBex
{
    internal static class InstanceHolder06310
    {
        internal static void Invoke(CableRun run, string value) => run.Finish = value;
    }
}
