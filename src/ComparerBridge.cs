namespace alleBex
{
    internal static class ComparerBridge
    {
        internal static bool AreEqual(UnitTypeMap left, UnitTypeMap right) => Equals(left, right);
    }
}
