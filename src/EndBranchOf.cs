namespace alleBex
{
    internal static class EndBranchOf
    {
        internal static WireSegment Invoke(RouteSegment segment) => segment.NextSegment;
    }
}
