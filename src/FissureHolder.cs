using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class FissureHolder
    {
        internal static void Invoke(UIControlledApplication application) => ActiveDocumentContext.RevitUIControlledApplication = application;
    }
}
