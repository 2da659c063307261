using System.Collections.Generic;

namespace alleBex
{
    internal static class SentinelHolder121
    {
        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }
}
