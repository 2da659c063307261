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
    }
}
