using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class PlacementDefinitionGetter
    {
        internal static SleevePlacementDefinition Invoke(Sleeve sleeve) => sleeve.Definition;
    }
}
