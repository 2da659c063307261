using System.Collections;

namespace alleBex
{
    internal static class FallbackRegistry
    {
        internal static object CurrentObject(IEnumerator enumerator) => enumerator.Current;
    }
}
