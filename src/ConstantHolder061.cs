namespace alleBex
{
    internal static class ConstantHolder061
    {
        internal static string[] Invoke(string text, char[] separators) => text.Split(separators);
    }
}
