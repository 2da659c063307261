namespace alleBex
{
    internal static class SentinelHolder025
    {
        internal static bool Invoke(ExportItem item) => item.Focus();
    }
}
