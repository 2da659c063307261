using alleBex.Core.Revit.Settings;
using alleBex.Electrical.Revit.Settings;

namespace alleBex
{
    internal static class StaticHolder0492
    {
        internal static ProjectParameterData[] Execute(ElectricalProjectParametersConfigurationData configuration) => configuration.ParameterData;
    }
}
