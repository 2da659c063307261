using System.Collections.Generic;

namespace alleBex
{
    internal static class LabelFormatter
    {
        internal static string Invoke<TKey>(Dictionary<TKey, string> labels, TKey key) => labels[key];
    }
}
