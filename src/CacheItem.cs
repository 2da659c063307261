namespace alleBex
{
    /// <summary>
    /// A value that CacheItemCaster casts to; nothing reads its members.
    /// </summary>
    internal sealed class CacheItem
    {
    }
}
