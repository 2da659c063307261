using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartCheck
    {
        internal static bool ec843db10215560ed680d2d50c030093fc0(FabricationPart part) => part.IsAHanger();
    }
}
