namespace alleBex
{
    internal static class Holder0202
    {
        internal static bool Get(string text) => string.IsNullOrEmpty(text);
    }
}
