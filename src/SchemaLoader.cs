using System.Collections.Generic;

namespace alleBex
{
    internal static class SchemaLoader
    {
        internal static Dictionary<string, string> Invoke() => new Dictionary<string, string>();
    }
}
