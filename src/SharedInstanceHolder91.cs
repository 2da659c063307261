using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedInstanceHolder91
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsExcluded;
    }
}
