namespace alleBex
{
    internal static class SegmentDataGetter
    {
        internal static RunIdCollection Invoke(WireSegment segment) => segment.Runs;
    }
}
