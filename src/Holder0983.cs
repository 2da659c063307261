namespace alleBex
{
    internal static class Holder0983
    {
        internal static ConnectorSelectionCommand2.Cache Get() => new ConnectorSelectionCommand2.Cache();
    }
}
