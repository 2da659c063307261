using alleBex.Electrical.Revit.PathwayRouting;

namespace alleBex
{
    internal static class LengthUnitGetter
    {
        internal static double Invoke(PlaceConduitRunsConfigurationData configuration) => configuration.ConduitSpacing;
    }
}
