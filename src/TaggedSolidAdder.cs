using System.Collections.Generic;

namespace alleBex
{
    internal static class TaggedSolidAdder
    {
        internal static void Invoke<T>(List<T> list, T item) => list.Add(item);
    }
}
