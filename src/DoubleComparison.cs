namespace alleBex
{
    internal static class DoubleComparison
    {
        internal static bool IsAlmostEqual(double value, double other) => DoubleTolerance.IsAlmostEqual(value, other);
        internal static bool IsBetween(double value, double bound, double otherBound, bool inclusive) => DoubleTolerance.IsBetween(value, bound, otherBound, inclusive);
    }
}
