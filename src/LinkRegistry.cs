namespace alleBex
{
    internal static class LinkRegistry
    {
        internal static void Invoke(WireSegment segment, WireSegment next) => segment.NextSegment = next;

        internal static void Link(WireSegment segment, WireSegment next) => segment.NextSegment = next;
    }
}
