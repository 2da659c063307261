namespace alleBex
{
    internal static class DecimalComparer
    {
        internal static bool AreEqual(decimal first, decimal second) => first == second;
    }
}
