using System;

namespace alleBex
{
    internal static class NumberHelpers
    {
        internal static bool AreClose(double value, double other, double? tolerance) => DoubleTolerance.AreClose(value, other, tolerance);

        internal static double Clamp(double value, double min, double max) => Math.Max(min, Math.Min(max, value));

        internal static double RoundToIncrement(double value, double increment, int decimals, bool roundUp) => DoubleTolerance.Round(value, increment, decimals, roundUp);
    }
}
