using System;
using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class StringEquality
    {
        internal static bool AreEqual(string text, string other) => string.Equals(text, other, StringComparison.Ordinal);

        internal static bool Call(string text, string other) => AreEqual(text, other);

        internal static bool Evaluate(string text, string other) => AreEqual(text, other);

        internal static bool Invoke(string text, string other) => AreEqual(text, other);

        /// <summary>
        /// Matches the text against a pattern in which * stands for any run of characters and ?
        /// for one character, ignoring case.
        /// </summary>
        internal static bool Matches(string text, string pattern)
        {
            if (text == null || pattern == null)
            {
                return text == pattern;
            }
            string expression = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Regex.IsMatch(text, expression, RegexOptions.IgnoreCase);
        }
    }
}
