namespace alleBex.Core.Utilities
{
    /// <summary>
    /// Text helpers that files import with a static using.
    /// </summary>
    internal static class OrphanedString
    {
        /// <summary>
        /// Ordinal equality; null equals only null.
        /// </summary>
        internal static bool EqualsUnhandled(this string text, string other) => string.Equals(text, other, System.StringComparison.Ordinal);
    }
}
