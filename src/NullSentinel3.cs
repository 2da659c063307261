namespace alleBex
{
    internal static class NullSentinel3
    {
        internal static readonly object Value = null;
    }
}
