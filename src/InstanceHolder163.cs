namespace alleBex
{
    internal static class InstanceHolder163
    {
        internal static double GetFactor(LocationAreaCommand.SpatialElement element) => element.boundingBoxVolume;
    }
}
