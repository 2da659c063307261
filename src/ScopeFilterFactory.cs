namespace alleBex
{
    internal static class ScopeFilterFactory
    {
        internal static WireSegment Create(ref CurveBase.Endpoint endpoint) => endpoint.Segment;
    }
}
