using System.Collections.Generic;

namespace alleBex
{
    internal static class DictionaryAdder
    {
        internal static void Apply<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) => dictionary.Add(key, value);
    }
}
