using System.Collections.Generic;

namespace alleBex
{
    internal static class NameMapWriter
    {
        internal static void Set(Dictionary<string, string> map, string key, string name) => map[key] = name;
    }
}
