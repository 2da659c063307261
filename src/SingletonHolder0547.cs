using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder0547
    {
        internal static int Get(Dictionary<string, int> columns, string name) => columns[name];

        internal static int Lookup(Dictionary<string, int> headers, string name) => headers[name];
    }
}
