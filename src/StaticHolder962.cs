namespace alleBex
{
    internal static class StaticHolder962
    {
        internal static string Invoke(string text, int startIndex) => text.Substring(startIndex);
        internal static string Call(string text, int startIndex) => text.Substring(startIndex);
    }
}
