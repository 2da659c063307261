namespace alleBex
{
    internal static class SlotHolder843
    {
        internal static bool Invoke(ConnectorParameter left, ConnectorParameter right) => left.Equals(right);
    }
}
