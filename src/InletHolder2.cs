using System;

namespace alleBex
{
    internal static class InletHolder2
    {
        internal static bool Invoke(string left, string right, StringComparison comparison) => string.Equals(left, right, comparison);
    }
}
