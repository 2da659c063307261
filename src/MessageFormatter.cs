namespace alleBex
{
    internal static class MessageFormatter
    {
        internal static string Get(string format, params object[] args) => string.Format(format, args);
        internal static string Call(string format, params object[] args) => string.Format(format, args);
        internal static string Format(string format, params object[] args) => string.Format(format, args);
    }
}
