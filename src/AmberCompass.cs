using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class AmberCompass
    {
        internal static UIApplication Get() => ActiveDocumentContext.RevitUIApplication;
        internal static UIApplication GetUIApplication() => ActiveDocumentContext.RevitUIApplication;
    }
}
