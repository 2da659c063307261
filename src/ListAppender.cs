using System.Collections.Generic;

namespace alleBex
{
    internal static class ListAppender
    {
        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
        internal static void Append<T>(ICollection<T> list, T item) => list.Add(item);
    }
}
