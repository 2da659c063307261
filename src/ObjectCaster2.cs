namespace alleBex
{
    internal static class ObjectCaster2
    {
        internal static PushSource Cast(WireSegment segment) => segment as PushSource;
    }
}
