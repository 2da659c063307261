using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder066
    {
        internal static bool Invoke(FabricationServiceButton button, FabricationPartType partType) => button.ContainsFabricationPartType(partType);
    }
}
