using System;

namespace alleBex
{
    internal static class SecondarySelector
    {
        internal static double Select(double first, double second) => Math.Max(first, second);
    }
}
