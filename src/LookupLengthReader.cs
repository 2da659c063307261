using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    internal static class LookupLengthReader
    {
        internal static double Get(BendFamilyConfigurationLookupItem item) => item.EndLength;
    }
}
