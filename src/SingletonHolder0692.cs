using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class SingletonHolder0692
    {
        internal static SystemTypeDataEntry[] CreateEntries(SystemTypeConfiguration configuration) => configuration.MCCables;

        internal static SystemTypeDataEntry[] GetEntries(SystemTypeConfiguration configuration) => configuration.MCCables;
    }
}
