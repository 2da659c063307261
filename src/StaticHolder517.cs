namespace alleBex
{
    internal static class StaticHolder517
    {
        internal static void Call(ConnectorQueries queries, double margin) => queries.Settings.MaxVerticalOffset = margin;
    }
}
