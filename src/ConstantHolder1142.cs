using System.Collections.Generic;
using System.Data;

namespace alleBex
{
    internal static class ConstantHolder1142
    {
        internal static string Get(ref KeyValuePair<string, (DataTable, string)> entry) => entry.Key;
    }
}
