using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfInstanceHolder039
    {
        internal static bool Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, ref TValue value) => dictionary.TryGetValue(key, out value);
    }
}
