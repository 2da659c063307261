using System.Collections.Generic;

namespace alleBex
{
    internal static class RegistryHolder3
    {
        internal static void Invoke(List<(string, string)> values, (string, string) value) => values.Add(value);
    }
}
