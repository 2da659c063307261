using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class InstanceHolder413
    {
        internal static SystemTypeDataEntry[] CreateEntries(SystemTypeConfiguration configuration) => configuration.Busways;

        internal static SystemTypeDataEntry[] GetEntries(SystemTypeConfiguration configuration) => configuration.Busways;
    }
}
