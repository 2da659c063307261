namespace alleBex
{
    internal static class Publisher
    {
        internal static void Call(ConnectorQueries queries, double margin) => queries.Settings.MaxStartOffset = margin;
    }
}
