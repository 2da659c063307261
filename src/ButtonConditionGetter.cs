using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ButtonConditionGetter
    {
        internal static int Invoke(FabricationServiceButton button) => button.ConditionCount;
    }
}
