namespace alleBex
{
    internal static class SingletonHolder0296
    {
        internal static double Invoke(Electrical.Revit.SystemFamilies.BendFamilyConfigurationLookupItem item) => item.StartLength;
    }
}
