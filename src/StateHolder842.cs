using System.Collections.Generic;

namespace alleBex
{
    internal static class StateHolder842
    {
        internal static Dictionary<string, bool> Invoke() => ElementPropertiesBase.SectionExpansionSettings;
    }
}
