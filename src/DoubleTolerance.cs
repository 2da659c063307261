using System;

namespace alleBex
{
    internal static class DoubleTolerance
    {
        /// <summary>
        /// The tolerance used when a caller passes none.
        /// </summary>
        private const double DefaultTolerance = 1.0e-9;

        internal static bool AreEqual(double value, double other, double? tolerance = null) => Math.Abs(value - other) <= (tolerance ?? DefaultTolerance);

        internal static bool IsAlmostEqual(double value, double other, double? tolerance = null) => AreEqual(value, other, tolerance);

        internal static bool AreClose(double value, double other, double? tolerance = null) => AreEqual(value, other, tolerance);

        internal static bool AlmostEquals(this double value, double other, double tolerance) => AreEqual(value, other, tolerance);

        internal static bool AlmostEqual(this double value, double other, double? tolerance = null) => AreEqual(value, other, tolerance);

        internal static bool IsBetween(this double value, double bound, double otherBound, bool inclusive = true)
        {
            double min = Math.Min(bound, otherBound);
            double max = Math.Max(bound, otherBound);
            return inclusive ? value >= min && value <= max : value > min && value < max;
        }

        /// <summary>
        /// Rounds the value to a multiple of the increment (up, with roundUp), then to the given
        /// number of decimals.
        /// </summary>
        internal static double Round(double value, double increment, int decimals, bool roundUp)
        {
            double steps = value / increment;
            return Math.Round((roundUp ? Math.Ceiling(steps) : Math.Round(steps)) * increment, decimals);
        }

        internal static double RoundToIncrement(double value, double increment) => Math.Round(value / increment) * increment;
    }
}
