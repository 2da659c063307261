namespace alleBex
{
    internal static class BoronHolder
    {
        internal static void Invoke(CableRun run, double value) => run.InstalledLength = value;
    }
}
