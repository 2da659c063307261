using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class EntryHolder
    {
        internal static SystemTypeDataEntry[] CreateEntries(SystemTypeConfiguration configuration) => configuration.Flexes;
    }
}
