using System.Collections.Generic;

namespace alleBex
{
    internal static class TaggedSolidRangeAdder
    {
        internal static void Invoke<T>(List<T> list, IEnumerable<T> items) => list.AddRange(items);
    }
}
