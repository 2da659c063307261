namespace alleBex
{
    internal static class NameEquality
    {
        internal static bool IsEmpty(string text) => string.IsNullOrEmpty(text);
    }
}
