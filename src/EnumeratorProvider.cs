using System.Collections.Generic;

namespace alleBex
{
    internal static class EnumeratorProvider
    {
        internal static IEnumerator<ElementLine> Invoke(IEnumerable<ElementLine> lines) => lines.GetEnumerator();
    }
}
