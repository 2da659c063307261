namespace alleBex
{
    internal static class SelfInstanceHolder66
    {
        internal static double GetLengthTolerance(LocationAreaCommand.SpatialElement element) => element.lengthTolerance;
    }
}
