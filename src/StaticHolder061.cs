using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class StaticHolder061
    {
        internal static UIApplication Invoke() => ActiveDocumentContext.RevitUIApplication;
    }
}
