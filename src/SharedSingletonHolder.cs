namespace alleBex
{
    internal static class SharedSingletonHolder
    {
        internal static ClearanceSolidBuilder.ConnectorComparerCache Get() => new ClearanceSolidBuilder.ConnectorComparerCache();
    }
}
