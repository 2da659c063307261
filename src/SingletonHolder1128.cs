using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class SingletonHolder1128
    {
        internal static IEnumerable<int> Range(int start, int count) => Enumerable.Range(start, count);
    }
}
