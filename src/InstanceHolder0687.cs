namespace alleBex
{
    internal static class InstanceHolder0687
    {
        internal static void Call(ExportItem item) => item.CancelPopup();
    }
}
