using System;

namespace alleBex
{
    internal static class RoundingProxy
    {
        internal static double Call(double value) => Math.Round(value);
    }
}
