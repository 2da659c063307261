using System.Collections.Generic;

namespace alleBex
{
    internal static class ListSearcher
    {
        internal static bool Contains<T>(ICollection<T> list, T item) => list.Contains(item);
    }
}
