namespace alleBex
{
    internal static class StringFolder
    {
        internal static string Invoke(string text) => text.ToUpperInvariant();

        internal static string Fold(string text) => text.ToUpperInvariant();

        internal static string FoldValue(string text) => text.ToUpperInvariant();
    }
}
