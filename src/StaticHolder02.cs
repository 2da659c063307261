using System;

namespace alleBex
{
    internal static class StaticHolder02
    {
        internal static int Invoke(string text, string value, StringComparison comparison) => text.IndexOf(value, comparison);
    }
}
