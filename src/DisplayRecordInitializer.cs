namespace alleBex
{
    internal static class DisplayRecordInitializer
    {
        internal static void Create(ref DisplayRecord record, Sleeve sleeve) => record = new DisplayRecord(sleeve);
    }
}
