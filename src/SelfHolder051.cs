using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class SelfHolder051
    {
        internal static SystemTypeDataEntry[] CreateEntries(SystemTypeConfiguration configuration) => configuration.CableTrays;
    }
}
