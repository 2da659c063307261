namespace alleBex
{
    internal static class InstanceHolder0269
    {
        internal static RecordType Call(ConnectorQueries queries) => queries.Spacing;
    }
}
