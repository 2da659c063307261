namespace alleBex
{
    internal static class ObjectEqualityComparer
    {
        internal static bool AreEqual(object first, object second) => Equals(first, second);
    }
}
