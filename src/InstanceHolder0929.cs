namespace alleBex
{
    internal static class InstanceHolder0929
    {
        internal static string Invoke(string text, char oldChar, char newChar) => text.Replace(oldChar, newChar);
        internal static string ReplaceChar(string text, char oldChar, char newChar) => text.Replace(oldChar, newChar);
    }
}
