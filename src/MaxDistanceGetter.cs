using alleBex.Electrical.Revit.PathwayRouting;

namespace alleBex
{
    internal static class MaxDistanceGetter
    {
        internal static double Invoke(PlaceConduitRunsConfigurationData configuration) => configuration.MaximumDistance;
    }
}
