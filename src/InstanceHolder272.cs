using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class InstanceHolder272
    {
        internal static SystemTypeDataEntry[] CreateEntries(SystemTypeConfiguration configuration) => configuration.Conduits;
    }
}
