using System.Collections.Generic;

namespace alleBex
{
    internal static class SharedInstanceHolder98
    {
        internal static void Add<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }
}
