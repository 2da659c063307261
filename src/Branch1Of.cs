namespace alleBex
{
    internal static class Branch1Of
    {
        internal static WireSegment Invoke(RouteSegment segment) => segment.Branch1;
    }
}
