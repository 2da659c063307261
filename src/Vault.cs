namespace alleBex
{
    internal static class Vault
    {
        internal static int Compare(string first, string second, bool ignoreCase) => string.Compare(first, second, ignoreCase);
    }
}
