namespace alleBex
{
    internal static class StaticHolder135
    {
        internal static string Invoke(CableRun run) => run.Notes;
    }
}
