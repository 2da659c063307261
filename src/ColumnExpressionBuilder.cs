namespace alleBex
{
    internal static class ColumnExpressionBuilder
    {
        internal static string Call(string first, string second) => string.Concat(first, second);
        internal static string Combine(string first, string second) => string.Concat(first, second);
        internal static string Create(string text) => string.Concat(text);
    }
}
