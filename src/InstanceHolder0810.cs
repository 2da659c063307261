using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0810
    {
        internal static ElementId Invoke(FabricationPart part) => part.LevelId;
    }
}
