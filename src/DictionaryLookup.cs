using System.Collections.Generic;

namespace alleBex
{
    internal static class DictionaryLookup
    {
        internal static bool Invoke(IReadOnlyDictionary<string, ParameterEntry> entries, string name, ref ParameterEntry entry) => entries.TryGetValue(name, out entry);
    }
}
