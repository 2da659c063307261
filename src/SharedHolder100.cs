using alleBex.Core.Revit.LocationArea;

namespace alleBex
{
    internal static class SharedHolder100
    {
        internal static double GetOverlapThreshold(LocationConfigurationData configuration) => configuration.PercentageFill;
    }
}
