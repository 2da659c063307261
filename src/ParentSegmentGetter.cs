namespace alleBex
{
    internal static class ParentSegmentGetter
    {
        internal static WireSegment Invoke(WireSegment segment) => segment.PreviousSegment;
    }
}
