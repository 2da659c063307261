namespace alleBex
{
    internal static class Holder65
    {
        internal static double Invoke(BendGeometry geometry) => geometry.Angle;
    }
}
