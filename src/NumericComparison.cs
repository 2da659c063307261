namespace alleBex
{
    internal static class NumericComparison
    {
        internal static bool IsAlmostEqual(double value, double other, double? tolerance) => DoubleTolerance.IsAlmostEqual(value, other, tolerance);
    }
}
