namespace alleBex
{
    internal static class SingletonHolder1206
    {
        internal static void Invoke(ExportItem item, bool value) => item.CancelNextPopup = value;
    }
}
