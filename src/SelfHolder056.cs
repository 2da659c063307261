namespace alleBex
{
    internal static class SelfHolder056
    {
        internal static string Get(string[] parts) => string.Concat(parts);
        internal static string Call(string[] parts) => string.Concat(parts);
    }
}
