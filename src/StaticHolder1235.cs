namespace alleBex
{
    internal static class StaticHolder1235
    {
        internal static string Invoke(RunStatus status) => status.ToString();
    }
}
