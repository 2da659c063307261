using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SharedHolder0242
    {
        internal static PromptForFamilyInstancePlacementOptions Get() => new PromptForFamilyInstancePlacementOptions();
    }
}
