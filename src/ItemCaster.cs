namespace alleBex
{
    internal static class ItemCaster
    {
        internal static PushEntry AsItem(WireSegment segment) => segment as PushEntry;
    }
}
