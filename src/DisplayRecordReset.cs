namespace alleBex
{
    internal static class DisplayRecordReset
    {
        internal static void ResetDisplayRecord(ref DisplayRecord record) => record = default;
    }
}
