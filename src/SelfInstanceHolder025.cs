using System.Collections.Generic;

namespace alleBex
{
    internal static class SelfInstanceHolder025
    {
        internal static void Call(Dictionary<string, bool> settings, string key, bool value) => settings[key] = value;
    }
}
