using System.Collections.Generic;

namespace alleBex
{
    internal static class LilacHarbor
    {
        internal static Dictionary<string, bool> Invoke() => new Dictionary<string, bool>();
    }
}
