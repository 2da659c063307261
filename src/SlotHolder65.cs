namespace alleBex
{
    internal static class SlotHolder65
    {
        internal static void Call(ConnectorQueries queries, OptionFlags options) => queries.Options = options;
    }
}
