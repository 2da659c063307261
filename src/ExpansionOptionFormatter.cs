namespace alleBex
{
    internal static class ExpansionOptionFormatter
    {
        internal static string Create(string format, params object[] args) => string.Format(format, args);
    }
}
