using System.Collections.Generic;
using System.Data;

namespace alleBex
{
    internal static class StateHolder232
    {
        internal static Dictionary<string, (DataTable, string)> Get() => new Dictionary<string, (DataTable, string)>();
    }
}
