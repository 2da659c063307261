namespace alleBex
{
    internal static class DuskRelay
    {
        internal static double Invoke(BendGeometry geometry) => geometry.BendRadius;
    }
}
