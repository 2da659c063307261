using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder01811
    {
        internal static UIApplication Get(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication Call(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication Invoke(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication GetApplication(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication Run(ExternalCommandData commandData) => commandData.Application;
        internal static UIApplication Apply(ExternalCommandData commandData) => commandData.Application;
    }
}
