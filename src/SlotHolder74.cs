namespace alleBex
{
    internal static class SlotHolder74
    {
        internal static void Invoke(CableRun run, string value) => run.Start = value;
    }
}
