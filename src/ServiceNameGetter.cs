namespace alleBex
{
    internal static class ServiceNameGetter
    {
        internal static string Invoke(string text, int startIndex) => text.Substring(startIndex);
    }
}
