using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfHolder0842
    {
        internal static Dictionary<string, string> Invoke() => ActiveDocumentContext.ExpansionPathMarkers;
    }
}
