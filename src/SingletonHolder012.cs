namespace alleBex
{
    internal static class SingletonHolder012
    {
        internal static string Invoke(CableRun run) => run.FinishId;
    }
}
