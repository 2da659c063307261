using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ButtonEnabledChecker
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsValid();
    }
}
