namespace alleBex
{
    internal static class NumberComparer
    {
        internal static bool Check(double value, double bound, double otherBound, bool inclusive) => DoubleTolerance.IsBetween(value, bound, otherBound, inclusive);
        internal static bool AreEqual(double value, double other, double? tolerance) => DoubleTolerance.AreEqual(value, other, tolerance);
        internal static bool IsAlmostEqual(double value, double other, double? tolerance) => DoubleTolerance.IsAlmostEqual(value, other, tolerance);
    }
}
