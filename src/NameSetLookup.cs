using System.Collections.Generic;

namespace alleBex
{
    internal static class NameSetLookup
    {
        internal static bool Contains(HashSet<string> names, string name) => names.Contains(name);
    }
}
