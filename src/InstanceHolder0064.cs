using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    internal static class InstanceHolder0064
    {
        internal static double Get(BendFamilyConfigurationLookupItem item) => item.EndLength;
    }
}
