using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class DefinitionSizeGetter
    {
        internal static double Create(SleevePlacementDefinition definition) => definition.IncrementLengthValue;
    }
}
