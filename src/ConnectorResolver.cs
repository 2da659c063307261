namespace alleBex
{
    internal static class ConnectorResolver
    {
        internal static ElementInfo Invoke(ElementKey key) => key.Element;
    }
}
