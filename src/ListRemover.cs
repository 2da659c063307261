using System.Collections.Generic;

namespace alleBex
{
    internal static class ListRemover
    {
        internal static bool Remove<T>(ICollection<T> list, T item) => list.Remove(item);
    }
}
