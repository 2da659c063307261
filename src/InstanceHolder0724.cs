using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0724
    {
        internal static string Invoke(ref KeyValuePair<string, string> marker) => marker.Key;
    }
}
