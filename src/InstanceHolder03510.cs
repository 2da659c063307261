namespace alleBex
{
    internal static class InstanceHolder03510
    {
        internal static void Call(ConnectorQueries queries, RecordType settings) => queries.Spacing = settings;
    }
}
