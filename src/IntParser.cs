namespace alleBex
{
    internal static class IntParser
    {
        internal static bool Call(string text, ref int value) => int.TryParse(text, out value);
        internal static bool TryParse(string text, ref int value) => int.TryParse(text, out value);
    }
}
