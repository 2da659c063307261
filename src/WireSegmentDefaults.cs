namespace alleBex
{
    internal static class WireSegmentDefaults
    {
        internal static WireSegment None => null;
    }
}
