namespace alleBex
{
    internal static class ProjectionsFactory
    {
        internal static LocationAreaCommand.SpatialElement.Projections Create() => new LocationAreaCommand.SpatialElement.Projections();
    }
}
