using System.Collections.Generic;
using System.Data;

namespace alleBex
{
    internal static class EntryRemover
    {
        internal static bool Call(Dictionary<string, (DataTable, string)> tables, string key) => tables.Remove(key);
    }
}
