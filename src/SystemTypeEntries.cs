using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class SystemTypeEntries
    {
        internal static SystemTypeDataEntry[] GetEntries(SystemTypeConfiguration configuration) => configuration.FlexPipes;
    }
}
