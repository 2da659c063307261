using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder28
    {
        internal static void Call(Dictionary<string, string> dictionary, string key, string value) => dictionary[key] = value;
    }
}
