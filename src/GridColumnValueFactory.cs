namespace alleBex
{
    internal static class GridColumnValueFactory
    {
        internal static string Call(string format, object[] args) => string.Format(format, args);
        internal static string Get(string format, object[] args) => string.Format(format, args);
    }
}
