using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DocumentOpener
    {
        internal static UIDocument Invoke(UIApplication application, string path) => application.OpenAndActivateDocument(path);
    }
}
