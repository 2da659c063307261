namespace alleBex
{
    internal static class SprinklerLayoutCache
    {
        internal static void Invoke(CableRun run, string value) => run.FinishId = value;
    }
}
