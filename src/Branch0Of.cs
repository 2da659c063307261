namespace alleBex
{
    internal static class Branch0Of
    {
        internal static WireSegment Invoke(RouteSegment segment) => segment.Branch0;
    }
}
