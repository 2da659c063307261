using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class TextEscaper
    {
        internal static string Escape(string input, bool space) => DataExtensions.EscapeText(input, space);

        // The inverse of DataExtensions.EscapeText: drops the framing underscores and the brackets
        // around %, *, [ and ]. An apostrophe written as "_" stays "_".
        internal static string Unescape(string input, bool space)
        {
            if (space && input.Length >= 2 && input[0] == '_' && input[input.Length - 1] == '_')
            {
                input = input.Substring(1, input.Length - 2);
            }
            return Regex.Replace(input, @"\[([%*\[\]])\]", "$1");
        }
    }
}
