using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class NullBoxOutDefinition
    {
        internal static readonly BoxOutPlacementDefinition Value = null;
    }
}
