using alleBex.Electrical.Revit.PathwayRouting;

namespace alleBex
{
    internal static class ParameterDefinitionGetter
    {
        internal static string Get(PlaceConduitRunsConfigurationData configuration) => configuration.ElementIdParameterName;

        internal static ElementInfo Invoke(PushSource source) => source.ElementInfo;
    }
}
