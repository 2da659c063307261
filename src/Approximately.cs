using System;

namespace alleBex
{
    internal static class Approximately
    {
        internal static bool IsEqual(double value, double other, double tolerance) => Math.Abs(value - other) <= tolerance;
    }
}
