using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    internal static class LookupOffsetReader
    {
        internal static double Get(BendFamilyConfigurationLookupItem item) => item.StartLength;
    }
}
