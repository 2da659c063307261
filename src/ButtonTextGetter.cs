using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ButtonTextGetter
    {
        internal static string Invoke(FabricationServiceButton button) => button.Name;
    }
}
