namespace alleBex
{
    internal static class Basalt
    {
        internal static MultiTrimCommand.ConnectorFilters Get() => new MultiTrimCommand.ConnectorFilters();
    }
}
