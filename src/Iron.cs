using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    internal static class Iron
    {
        internal static double Invoke(BendFamilyConfigurationLookupItem item) => item.StartLength;
    }
}
