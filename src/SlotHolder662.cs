using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SlotHolder662
    {
        internal static void Invoke(UIApplication application, RevitCommandId commandId) => application.PostCommand(commandId);
    }
}
