namespace alleBex
{
    internal static class Holder0332
    {
        internal static string Invoke(string format, object arg) => string.Format(format, arg);
        internal static string Get(string format, object arg) => string.Format(format, arg);
        internal static string Apply(string format, object arg) => string.Format(format, arg);
        internal static string Combine(string format, object arg) => string.Format(format, arg);
        internal static string Format(string format, object arg) => string.Format(format, arg);
        internal static string Call(string format, object arg) => string.Format(format, arg);
        internal static string ecba29fe325bd10ea72a42ee8b30aed8440(string format, object arg) => string.Format(format, arg);
    }
}
