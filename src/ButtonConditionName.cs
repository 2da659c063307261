using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ButtonConditionName
    {
        internal static string Invoke(FabricationServiceButton button, int condition) => button.GetConditionName(condition);
    }
}
