using System;

namespace alleBex
{
    internal static class InstanceHolder02311
    {
        internal static string Invoke(string text) => Uri.UnescapeDataString(text);
    }
}
