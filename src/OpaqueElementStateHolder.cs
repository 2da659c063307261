namespace alleBex
{
    internal static class OpaqueElementStateHolder
    {
        internal static ConnectorQueries.OffsetLimits Value => new ConnectorQueries.OffsetLimits();
    }
}
