namespace alleBex
{
    internal static class ComparableValueHelper
    {
        internal static bool AreEqual(ConnectorParameter left, ConnectorParameter right) => Equals(left, right);
    }
}
