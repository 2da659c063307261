using System;

namespace alleBex
{
    internal static class PrimarySelector
    {
        internal static double Select(double value, double other) => Math.Max(value, other);
    }
}
