using System.Collections.Generic;

namespace alleBex
{
    internal static class SentinelType48
    {
        internal static TValue Get<TKey, TValue>(ref KeyValuePair<TKey, TValue> entry) => entry.Value;
    }
}
