namespace alleBex
{
    internal static class StringNormalizer
    {
        internal static string Normalize(string text) => text.Trim();
    }
}
