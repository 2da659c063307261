namespace alleBex
{
    internal static class StaticHolder0643
    {
        internal static double Invoke(Electrical.Revit.SystemFamilies.BendFamilyConfigurationLookupItem item) => item.EndLength;
    }
}
