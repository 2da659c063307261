namespace alleBex
{
    internal static class PiHolder
    {
        internal static bool Invoke(string text, string value) => text.Contains(value);
    }
}
