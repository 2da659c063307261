namespace alleBex
{
    internal static class MessageFormatter2
    {
        internal static string Invoke(string format, params object[] args) => string.Format(format, args);
        internal static string Get(string format, params object[] args) => string.Format(format, args);
        internal static string Create(string format, params object[] args) => string.Format(format, args);
        internal static string Format(string format, params object[] args) => string.Format(format, args);
        internal static string ecba29fe325bd10ea72a42ee8b30aed8440(string format, params object[] args) => string.Format(format, args);
    }
}
