namespace alleBex
{
    internal static class ReportBuilder2
    {
        internal static string Invoke(string format, object first, object second, object third) => string.Format(format, first, second, third);
        internal static string ecba29fe325bd10ea72a42ee8b30aed8440(string format, object first, object second, object third) => string.Format(format, first, second, third);
        internal static string Format(string format, object first, object second, object third) => string.Format(format, first, second, third);
    }
}
