namespace alleBex
{
    internal static class PredicateCacheFactory
    {
        internal static ElementCountCommand.PredicateCache Run() => new ElementCountCommand.PredicateCache();
    }
}
