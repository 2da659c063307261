using System.Collections.Generic;

namespace alleBex
{
    internal static class SetLookup
    {
        internal static bool Contains(HashSet<string> names, string key) => names.Contains(key);
    }
}
