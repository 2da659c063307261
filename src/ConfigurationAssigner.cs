using alleBex.Electrical.Revit.PathwayRouting;

namespace alleBex
{
    internal static class ConfigurationAssigner
    {
        internal static void Assign(ParameterPushCommand command, PlaceConduitRunsConfigurationData configuration) => command.Configuration = configuration;
    }
}
