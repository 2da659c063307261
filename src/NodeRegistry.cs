namespace alleBex
{
    internal static class NodeRegistry
    {
        internal static void Invoke(WireSegment segment, WireSegment previous) => segment.PreviousSegment = previous;

        internal static void Register(WireSegment segment, WireSegment previous) => segment.PreviousSegment = previous;
    }
}
