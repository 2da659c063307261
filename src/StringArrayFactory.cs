namespace alleBex
{
    internal static class StringArrayFactory
    {
        internal static string[] Create(int length) => new string[length];
    }
}
