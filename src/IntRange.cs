using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class IntRange
    {
        internal static IEnumerable<int> Call(int start, int count) => Enumerable.Range(start, count);
    }
}
