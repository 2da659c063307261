namespace alleBex
{
    internal static class StartBranchOf
    {
        internal static WireSegment Invoke(RouteSegment segment) => segment.PreviousSegment;
    }
}
