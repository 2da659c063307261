using System.Collections.Generic;

namespace alleBex
{
    internal static class ViewCropCache
    {
        internal static TKey GetKey<TKey, TValue>(ref KeyValuePair<TKey, TValue> entry) => entry.Key;
    }
}
