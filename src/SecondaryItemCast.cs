namespace alleBex
{
    internal static class SecondaryItemCast
    {
        internal static EdgeSegment AsSecondaryItem(WireSegment segment) => segment as EdgeSegment;
    }
}
