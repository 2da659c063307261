namespace alleBex
{
    // The first commit hides these values; they are not recovered: each yields its type's default.
    internal static class UnitConstant
    {
        internal static readonly double LengthConversionFactor;
        internal static readonly double Zero;
        internal static readonly double OneMillimeter;
    }
}
