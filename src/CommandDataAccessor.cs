using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class CommandDataAccessor
    {
        internal static UIApplication Invoke(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication Get(ExternalCommandData commandData) => commandData.Application;
    }
}
