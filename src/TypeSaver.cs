namespace alleBex
{
    internal static class TypeSaver
    {
        internal static string Invoke(CableRun run) => run.Type;
    }
}
