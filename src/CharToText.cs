namespace alleBex
{
    internal static class CharToText
    {
        internal static string Call(ref char value) => value.ToString();
    }
}
