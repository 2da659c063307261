namespace alleBex
{
    internal static class SecondaryItemCast
    {
        internal static RouteSegment AsSecondaryItem(WireSegment segment) => segment as RouteSegment;
    }
}
