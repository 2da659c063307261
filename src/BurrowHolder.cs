using System.Collections;

namespace alleBex
{
    internal static class BurrowHolder
    {
        internal static IEnumerator GetEnumeratorObject(IEnumerable enumerable) => enumerable.GetEnumerator();
    }
}
