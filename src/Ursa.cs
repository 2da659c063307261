namespace alleBex
{
    internal static class Ursa
    {
        internal static double Get(Electrical.Revit.SystemFamilies.BendFamilyConfigurationLookupItem item) => item.EndLength;
    }
}
