using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder1026
    {
        internal static void Invoke<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }
}
