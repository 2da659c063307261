using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class DefinitionTypeName
    {
        internal static string Create(SleevePlacementDefinition definition) => definition.SleeveFamilyType;
        internal static string Invoke(SleevePlacementDefinition definition) => definition.SleeveFamilyType;
    }
}
