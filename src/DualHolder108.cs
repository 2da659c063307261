using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    internal static class DualHolder108
    {
        internal static double Get(BendFamilyConfigurationLookupItem item) => item.StartLength;
    }
}
