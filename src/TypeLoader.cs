namespace alleBex
{
    internal static class TypeLoader
    {
        internal static void Invoke(CableRun run, string value) => run.Type = value;
    }
}
