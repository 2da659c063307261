namespace alleBex
{
    internal static class StaticHolder533
    {
        internal static string Call(string text, int startIndex, string value) => text.Insert(startIndex, value);
    }
}
