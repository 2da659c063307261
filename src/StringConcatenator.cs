namespace alleBex
{
    internal static class StringConcatenator
    {
        internal static string Create(string str1, string str2, string str3, string str4) => string.Concat(str1, str2, str3, str4);
    }
}
