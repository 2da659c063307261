using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class SingletonHolder0757
    {
        internal static SystemTypeDataEntry[] CreateEntries(SystemTypeConfiguration configuration) => configuration.Pathways;

        internal static SystemTypeDataEntry[] GetEntries(SystemTypeConfiguration configuration) => configuration.Pathways;
    }
}
