namespace alleBex
{
    internal static class SharedInstanceHolder119
    {
        internal static void Call(ExportItem item) => item.ShowPopup();
    }
}
