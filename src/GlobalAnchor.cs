namespace alleBex
{
    internal static class GlobalAnchor
    {
        internal static bool Invoke(char value) => char.IsLetter(value);
    }
}
