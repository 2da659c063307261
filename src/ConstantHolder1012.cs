namespace alleBex
{
    internal static class ConstantHolder1012
    {
        internal static void Call(ConnectorQueries queries, double margin) => queries.Settings.MaxEndOffset = margin;
    }
}
