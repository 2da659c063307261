namespace alleBex
{
    internal static class SingletonHolder0844
    {
        internal static int Invoke(string first, string second, bool ignoreCase) => string.Compare(first, second, ignoreCase);
    }
}
