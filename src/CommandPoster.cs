using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class CommandPoster
    {
        internal static void Invoke(UIApplication application, RevitCommandId commandId) => application.PostCommand(commandId);
    }
}
