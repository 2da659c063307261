namespace alleBex
{
    internal static class EquivalenceBridge
    {
        internal static bool AreEquivalent(ElementInfo first, ElementInfo second) => Equals(first, second);
    }
}
