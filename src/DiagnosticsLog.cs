using System.Collections.Generic;

namespace alleBex
{
    internal static class DiagnosticsLog
    {
        internal static Sleeve[] Invoke(ref KeyValuePair<string, Sleeve[]> entry) => entry.Value;
    }
}
