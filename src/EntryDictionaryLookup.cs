using System.Collections.Generic;

namespace alleBex
{
    internal static class EntryDictionaryLookup
    {
        internal static ParameterEntry Invoke(IReadOnlyDictionary<string, ParameterEntry> entries, string key) => entries[key];
    }
}
