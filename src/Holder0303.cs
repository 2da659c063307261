namespace alleBex
{
    internal static class Holder0303
    {
        internal static void Call(ExportItem item) => item.Refresh();
    }
}
