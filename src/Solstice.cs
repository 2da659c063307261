using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class Solstice
    {
        internal static void Invoke(PromptForFamilyInstancePlacementOptions options, FaceBasedPlacementType placementType) => options.FaceBasedPlacementType = placementType;
    }
}
