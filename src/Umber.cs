namespace alleBex
{
    internal static class Umber
    {
        internal static string NormalizeText(string text) => text.Trim();
    }
}
