using System.Collections.Generic;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class ParameterLookup
    {
        internal static ParameterPushRunData Invoke(IReadOnlyDictionary<string, ParameterPushRunData> runs, string id) => runs[id];
    }
}
