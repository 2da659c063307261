namespace alleBex
{
    internal static class FamilyRecordArrayFactory
    {
        internal static FamilyRecord[] NewFamilyRecordArray(int length) => new FamilyRecord[length];
    }
}
