namespace alleBex
{
    internal static class SegmentIdProvider
    {
        internal static int Invoke(WireSegment segment) => segment.SegmentId;
    }
}
