namespace alleBex
{
    internal static class JoinTable
    {
        internal static string Get(SpoolCommandBase command) => command.Title;
    }
}
