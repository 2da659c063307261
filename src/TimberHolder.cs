using System.Collections.Generic;
using System.Data;

namespace alleBex
{
    internal static class TimberHolder
    {
        internal static bool Call(Dictionary<string, Dictionary<string, (DataTable, string)>> cache, string key) => cache.Remove(key);
    }
}
