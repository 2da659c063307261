namespace alleBex
{
    internal static class TextEscaper
    {
        internal static string Escape(string input, bool space) => DataExtensions.EscapeText(input, space);
    }
}
