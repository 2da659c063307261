using System.Collections.Generic;

namespace alleBex
{
    internal static class ProtectedHolderNineteen
    {
        internal static (string, string) Invoke(IEnumerator<(string, string)> enumerator) => enumerator.Current;
    }
}
