namespace alleBex
{
    internal static class TypeHolder095
    {
        internal static double Invoke(BendGeometry geometry) => geometry.FittingOutsideRadius;
    }
}
