using System.Collections.Generic;

namespace alleBex
{
    internal static class StateHolder82
    {
        internal static string Invoke(ref KeyValuePair<string, string> marker) => marker.Value;
    }
}
