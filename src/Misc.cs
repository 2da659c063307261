namespace alleBex
{
    internal static class Misc
    {
        internal static string AddInName(string prompt, string suffix) => string.Concat(prompt, suffix);
    }
}
