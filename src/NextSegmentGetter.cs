namespace alleBex
{
    internal static class NextSegmentGetter
    {
        internal static WireSegment Invoke(WireSegment segment) => segment.NextSegment;
    }
}
