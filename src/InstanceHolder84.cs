namespace alleBex
{
    internal static class InstanceHolder84
    {
        internal static bool Call(ExportItem item) => item.IsDisposed;
    }
}
