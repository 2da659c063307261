namespace alleBex
{
    internal static class FeedSaver
    {
        internal static string Invoke(CableRun run) => run.Feed;
    }
}
