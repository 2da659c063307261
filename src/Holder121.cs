using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder121
    {
        internal static bool Contains(HashSet<string> names, string name) => names.Contains(name);
        internal static bool Invoke(HashSet<string> names, string name) => names.Contains(name);
    }
}
