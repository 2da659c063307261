using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder67
    {
        internal static TValue Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) => dictionary[key];
    }
}
