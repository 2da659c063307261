namespace alleBex
{
    internal static class SingletonHolder0838
    {
        internal static Core.Revit.Sleeves.SleevePlacementDefinition Apply(Sleeve sleeve) => sleeve.Definition;
    }
}
