using System.Collections.Generic;

namespace alleBex
{
    internal static class ProtectedHolderEight
    {
        internal static ElementInfo Invoke(Dictionary<string, ElementInfo> elements, string id) => elements[id];
    }
}
