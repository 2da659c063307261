using alleBex.Electrical.Revit.PathwayRouting;

namespace alleBex
{
    internal static class CommandParameterSource
    {
        internal static PlaceConduitRunsConfigurationData Get(ParameterPushCommand command) => command.Configuration;
    }
}
