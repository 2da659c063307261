namespace alleBex
{
    internal static class EndpointSegmentGetter
    {
        internal static WireSegment Apply(ref CurveBase.Endpoint endpoint) => endpoint.Segment;
    }
}
