using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class TextUtilities
    {
        internal static bool IsNullOrEmpty(string text) => string.IsNullOrEmpty(text);

        internal static bool IsEmpty(string text) => string.IsNullOrEmpty(text);

        internal static bool IsBlank(string text) => string.IsNullOrWhiteSpace(text);

        internal static bool IsNullEmptyOrWhiteSpace(string text) => string.IsNullOrWhiteSpace(text);

        internal static bool HasNoValue(this string text) => string.IsNullOrEmpty(text);

        internal static bool EmptyAfterTrim(this string text) => string.IsNullOrWhiteSpace(text);

        internal static bool HasText(string text) => !string.IsNullOrWhiteSpace(text);

        internal static bool Check(string text) => !string.IsNullOrWhiteSpace(text);

        internal static string IfNullOrWhiteSpaceT(string text, string fallback) => string.IsNullOrWhiteSpace(text) ? fallback : text;

        internal static string ValueOrDefault(string text, string fallback) => string.IsNullOrWhiteSpace(text) ? fallback : text;

        internal static string Coalesce(string text, string fallback) => text ?? fallback;

        /// <summary>
        /// Blank text gives the fallback; other text is trimmed.
        /// </summary>
        internal static string Normalize(string text, string fallback) => string.IsNullOrWhiteSpace(text) ? fallback : text.Trim();

        internal static string OrEmpty(string text, bool trim) => trim ? (text ?? "").Trim() : text ?? "";

        internal static string TrimToNull(string text) => string.IsNullOrWhiteSpace(text) ? null : text.Trim();

        /// <summary>
        /// Trims line breaks from both ends; with inMiddle, the breaks inside become spaces.
        /// </summary>
        internal static string TrimNewLine(string text, bool inMiddle = false)
        {
            if (text == null)
            {
                return null;
            }
            string trimmed = text.Trim('\r', '\n');
            return inMiddle ? trimmed.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ') : trimmed;
        }

        internal static bool AreEqual(string text, string other) => string.Equals(text, other, StringComparison.Ordinal);

        internal static bool StringsAreEqual(string text, string other) => string.Equals(text, other, StringComparison.Ordinal);

        internal static bool IsEqual(string text, string other) => string.Equals(text, other, StringComparison.Ordinal);

        /// <summary>
        /// Whether the text matches the regular expression; no text matches none.
        /// </summary>
        internal static bool IsMatch(string text, string pattern) => text != null && Regex.IsMatch(text, pattern);

        internal static bool StartsWith(string text, string prefix) => text != null && prefix != null && text.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);

        internal static string Replace(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);

        internal static string[] Split(string text, StringSplitOptions options) => text.Split((char[])null, options);

        internal static string Combine(string path, string other) => Path.Combine(path, other);

        internal static bool ContainsName(IEnumerable<string> names, string name) => names != null && names.Contains(name);

        internal static bool IsValidPath(string path) =>
            !string.IsNullOrWhiteSpace(path) && path.IndexOfAny(Path.GetInvalidPathChars()) < 0 && Path.IsPathRooted(path);

        /// <summary>
        /// The digits at the end of the text ("" when it ends in none).
        /// </summary>
        internal static string GetTrailingText(string text)
        {
            if (text == null)
            {
                return "";
            }
            int start = text.Length;
            while (start > 0 && char.IsDigit(text[start - 1]))
            {
                start--;
            }
            return text.Substring(start);
        }

        /// <summary>
        /// Adds one to the number, keeping its leading zeros: "009" gives "010".
        /// </summary>
        internal static string IncrementNumber(string text)
        {
            long number = long.Parse(text.Trim());
            return (number + 1).ToString().PadLeft(text.Trim().Length, '0');
        }

        internal static void Validate(string text) => System.Diagnostics.Debug.Assert(string.IsNullOrEmpty(text));

        internal static string GetAlphabet(CharacterCase characterCase) =>
            characterCase == CharacterCase.Upper ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : "abcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// Steps the text with increment; when its last letter runs past the end of the alphabet
        /// and carry is on, the rest of the text is stepped too and the first letter is appended:
        /// "AZ" gives "BA", "Z" gives "AA".
        /// </summary>
        internal static string IncrementText(string text, Toggle2 carry, string alphabet, Func<string, string> increment, char first)
        {
            string next = increment(text);
            if (carry != Toggle2.On || next.Length == text.Length)
            {
                return next;
            }
            return (next.Length == 0 ? first.ToString() : IncrementText(next, carry, alphabet, increment, first)) + first;
        }

        internal static string FormatWith(this string format, params object[] args) => string.Format(format, args);

        internal static bool EqualsIgnoreCase(this string text, string other) => string.Equals(text, other, StringComparison.OrdinalIgnoreCase);

        internal static bool IsSameText(this string text, string other) => string.Equals(text, other, StringComparison.OrdinalIgnoreCase);

        internal static bool TryConvert(this string text, out DateTime value) => DateTime.TryParse(text, out value);

        /// <summary>
        /// Splits the text into the part before its trailing digits and the digits; false when it
        /// ends in none.
        /// </summary>
        internal static bool ParseNumberedString(this string text, out string baseString, out string digitString)
        {
            digitString = GetTrailingText(text);
            baseString = text?.Substring(0, text.Length - digitString.Length) ?? "";
            return digitString.Length > 0;
        }

        /// <summary>
        /// The number of the sheet a spool is placed on: the spool's name.
        /// </summary>
        internal static string ToSpoolSheetNumber(this string spoolName) => spoolName;
    }
}
