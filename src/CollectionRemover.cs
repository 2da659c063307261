using System.Collections.Generic;

namespace alleBex
{
    internal static class CollectionRemover
    {
        internal static bool Invoke<T>(ICollection<T> collection, T item) => collection.Remove(item);
    }
}
