namespace alleBex
{
    internal static class GaleStash
    {
        internal static CalculateGroupLoads.CachedDelegates Get() => new CalculateGroupLoads.CachedDelegates();
    }
}
