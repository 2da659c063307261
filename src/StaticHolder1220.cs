using System.Collections.Generic;

namespace alleBex
{
    internal static class StaticHolder1220
    {
        internal static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary) => dictionary.Clear();
    }
}
