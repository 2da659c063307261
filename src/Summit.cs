using System.Collections.Generic;

namespace alleBex
{
    internal static class Summit
    {
        internal static TValue Invoke<TValue>(Dictionary<string, TValue> dictionary, string key) => dictionary[key];
    }
}
