namespace alleBex
{
    internal static class InstanceHolder06810
    {
        internal static double Invoke(CableRun run) => run.InstalledLength;
    }
}
