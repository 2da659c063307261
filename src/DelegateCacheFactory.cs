namespace alleBex
{
    internal static class DelegateCacheFactory
    {
        internal static LocationAreaCommand.DelegateCache Create() => new LocationAreaCommand.DelegateCache();
    }
}
