using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class DefinitionFamilyName
    {
        internal static string Create(SleevePlacementDefinition definition) => definition.SleeveFamilyName;
        internal static string Invoke(SleevePlacementDefinition definition) => definition.SleeveFamilyName;
    }
}
