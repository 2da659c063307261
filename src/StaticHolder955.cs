namespace alleBex
{
    internal static class StaticHolder955
    {
        internal static void Call(ExportItem item) => item.ClosePopup();
    }
}
