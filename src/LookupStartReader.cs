using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    internal static class LookupStartReader
    {
        internal static double Get(BendFamilyConfigurationLookupItem item) => item.StartLength;
    }
}
