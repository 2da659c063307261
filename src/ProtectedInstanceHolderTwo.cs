using System.Collections.Generic;

namespace alleBex
{
    internal static class ProtectedInstanceHolderTwo
    {
        internal static void Invoke(List<PushSource> sources, PushSource source) => sources.Add(source);
    }
}
