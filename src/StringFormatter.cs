namespace alleBex
{
    internal static class StringFormatter
    {
        internal static string Invoke(string text, char[] characters) => text.Trim(characters);
    }
}
