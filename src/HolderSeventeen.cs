using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class HolderSeventeen
    {
        internal static void Invoke(UIApplication application) => ActiveDocumentContext.RevitUIApplication = application;
    }
}
