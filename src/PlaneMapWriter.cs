using System.Collections.Generic;

namespace alleBex
{
    internal static class PlaneMapWriter
    {
        internal static void Set<TKey, TValue>(Dictionary<TKey, TValue> map, TKey key, TValue value) => map[key] = value;
    }
}
