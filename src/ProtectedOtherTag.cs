using System.Collections.Generic;

namespace alleBex
{
    internal static class ProtectedOtherTag
    {
        internal static void Add<T>(List<T> items, T item) => items.Add(item);
        internal static void Apply<T>(List<T> items, T item) => items.Add(item);
    }
}
