using System;

namespace alleBex
{
    internal static class ToleranceComparer
    {
        internal static bool IsAlmostEqual(double value, double reference, double? tolerance) => Math.Abs(value - reference) <= (tolerance ?? 1e-9);
    }
}
