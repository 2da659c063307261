using alleBex.Electrical.Revit.PathwayRouting;

namespace alleBex
{
    internal static class CommandSettingsGetter
    {
        internal static PlaceConduitRunsConfigurationData Get(ParameterPushCommand command) => command.Configuration;

        internal static PlaceConduitRunsConfigurationData Apply(ParameterPushCommand command) => command.Configuration;
    }
}
