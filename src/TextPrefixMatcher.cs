namespace alleBex
{
    internal static class TextPrefixMatcher
    {
        internal static bool StartsWith(string text, string prefix) => text.StartsWith(prefix);
    }
}
