using System.Collections.Generic;

namespace alleBex
{
    internal static class EnumeratorCurrentAccessor
    {
        internal static ElementLine Invoke(IEnumerator<ElementLine> enumerator) => enumerator.Current;
    }
}
