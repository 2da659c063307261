namespace alleBex
{
    internal static class PickerPartsAccessor
    {
        internal static MepPart[] Invoke(MepPartSnapper picker) => picker.ParallelMEPParts;
    }
}
