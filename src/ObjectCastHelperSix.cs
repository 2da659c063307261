namespace alleBex
{
    internal static class ObjectCastHelperSix
    {
        internal static PushSource AsTypeSeven(WireSegment segment) => segment as PushSource;
    }
}
