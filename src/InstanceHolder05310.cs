using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder05310
    {
        internal static ControlledApplication Call(UIControlledApplication application) => application.ControlledApplication;
    }
}
