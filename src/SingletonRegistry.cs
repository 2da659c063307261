using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonRegistry
    {
        internal static bool Invoke(Dictionary<string, string> map, string key, ref string value) => map.TryGetValue(key, out value);
    }
}
