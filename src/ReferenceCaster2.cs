namespace alleBex
{
    internal static class ReferenceCaster2
    {
        internal static RouteSegment CastExplicit(WireSegment segment) => (RouteSegment)segment;
    }
}
