using System.Collections;

namespace alleBex
{
    internal static class EnumeratorHelper
    {
        internal static bool MoveNextObject(IEnumerator enumerator) => enumerator.MoveNext();
        internal static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();
        internal static bool MoveNext(IEnumerator enumerator) => enumerator.MoveNext();
    }
}
