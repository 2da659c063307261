namespace alleBex
{
    internal static class WireRecordConverter
    {
        internal static PushEntry TryCastToWireRecord(WireSegment segment) => segment as PushEntry;
    }
}
