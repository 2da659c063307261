using alleBex.Electrical.Revit.Spooling;

namespace alleBex
{
    internal static class SingletonHolder11512
    {
        internal static string Execute(SpoolingConfigurationData configuration) => configuration.RevitFieldName;
    }
}
