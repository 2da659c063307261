namespace alleBex
{
    internal static class StringEquality2
    {
        internal static bool AreEqual(string first, object second, bool ignoreCase) => string.Compare(first, second as string, ignoreCase) == 0;
    }
}
