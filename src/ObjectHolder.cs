namespace alleBex
{
    internal static class ObjectHolder
    {
        internal static readonly object ObjectValue = null;
    }
}
