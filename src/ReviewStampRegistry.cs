namespace alleBex
{
    internal static class ReviewStampRegistry
    {
        internal static string Invoke(CableRun run) => run.OwnerId;
    }
}
