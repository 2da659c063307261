namespace alleBex
{
    internal static class BindingExpressionBuilder
    {
        internal static string GetText(string format, object arg) => string.Format(format, arg);
        internal static string Create(string format, params object[] args) => string.Format(format, args);
        internal static string Build(string format, object arg) => string.Format(format, arg);
        internal static string Format(string format, object arg) => string.Format(format, arg);
        internal static string Get(string format, object arg) => string.Format(format, arg);
        internal static string Execute(string format, object arg) => string.Format(format, arg);
    }
}
