namespace alleBex
{
    internal static class SharedHolder068
    {
        internal static string Call(string text, int startIndex, int count) => text.Remove(startIndex, count);
    }
}
