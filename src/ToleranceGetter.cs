using alleBex.Electrical.Revit.PathwayRouting;

namespace alleBex
{
    internal static class ToleranceGetter
    {
        internal static double Invoke(PlaceConduitRunsConfigurationData configuration) => configuration.Tolerance;
    }
}
