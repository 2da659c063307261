namespace alleBex
{
    internal static class CellText
    {
        internal static string Normalize(string text) => text.Trim();
    }
}
