using System.Collections.Generic;

namespace alleBex
{
    internal static class DictionaryFactory
    {
        internal static Dictionary<FamilyInstanceCommand.ParameterKey?, string> Invoke() => new Dictionary<FamilyInstanceCommand.ParameterKey?, string>();
    }
}
