using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NotificationHub
    {
        internal static bool Invoke(FabricationServiceButton button) => button.IsStraight;
    }
}
