namespace alleBex
{
    internal static class StaticHolder1252
    {
        internal static string Invoke(CableRun run) => run.Finish;
    }
}
