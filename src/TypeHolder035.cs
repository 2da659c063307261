using System.Collections.Generic;

namespace alleBex
{
    internal static class TypeHolder035
    {
        internal static HashSet<string> CreateNameSet() => new HashSet<string>();
    }
}
