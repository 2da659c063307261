namespace alleBex
{
    internal static class ComparerHelper
    {
        internal static bool AreEqual(ItemGroup left, ItemGroup right) => Equals(left, right);
    }
}
