using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class BoxOutDefinitionCast
    {
        internal static BoxOutPlacementDefinition Create(object definition) => (BoxOutPlacementDefinition)definition;
    }
}
