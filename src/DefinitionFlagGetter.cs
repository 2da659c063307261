using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class DefinitionFlagGetter
    {
        internal static bool Create(SleevePlacementDefinition definition) => definition.EvaluateInsulation;
    }
}
