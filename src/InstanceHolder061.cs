using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder061
    {
        internal static UIApplication Get() => ActiveDocumentContext.RevitUIApplication;
    }
}
