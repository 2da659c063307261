namespace alleBex
{
    internal static class ConnectorPredicateCacheFactory
    {
        internal static ConnectorSelectionCommand.ConnectorPredicateCache Run() => new ConnectorSelectionCommand.ConnectorPredicateCache();
    }
}
