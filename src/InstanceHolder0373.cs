using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    internal static class InstanceHolder0373
    {
        internal static double Get(BendFamilyConfigurationLookupItem item) => item.Radius;
    }
}
