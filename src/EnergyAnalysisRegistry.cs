using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class EnergyAnalysisRegistry
    {
        internal static string Invoke(SpoolingConfigurationDataBase configuration) => configuration.ExportedStatus;
    }
}
