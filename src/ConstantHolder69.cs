using System.Collections.Generic;

namespace alleBex
{
    internal static class ConstantHolder69
    {
        internal static void Invoke<T>(ICollection<T> collection, T item) => collection.Add(item);
    }
}
