namespace alleBex
{
    internal static class SentinelType84
    {
        internal static string Invoke(Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.SleeveFamilyName;
    }
}
