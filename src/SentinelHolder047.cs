using System.Collections.Generic;

namespace alleBex
{
    internal static class SentinelHolder047
    {
        internal static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary[key] = value;
    }
}
