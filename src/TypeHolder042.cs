using System.Collections.Generic;

namespace alleBex
{
    internal static class TypeHolder042
    {
        internal static void Invoke<TKey>(Dictionary<TKey, string> dictionary, TKey key, string value) => dictionary.Add(key, value);
    }
}
