using alleBex.Electrical.Revit.Spooling;

namespace alleBex
{
    internal static class InstanceHolder113
    {
        internal static bool Execute(SpoolingConfigurationData configuration) => configuration.DataLoaded;
    }
}
