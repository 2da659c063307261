namespace alleBex
{
    internal static class SlotHolder972
    {
        internal static string GetSheetLabel(SpoolEntry entry) => entry.Name;
    }
}
