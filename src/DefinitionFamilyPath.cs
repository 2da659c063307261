using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class DefinitionFamilyPath
    {
        internal static string Invoke(SleevePlacementDefinition definition) => definition.SleeveFamilyFilePathExpanded;
    }
}
