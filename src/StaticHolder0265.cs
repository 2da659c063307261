using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0265
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsAHanger;
    }
}
