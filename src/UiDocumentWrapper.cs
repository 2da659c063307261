using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class UiDocumentWrapper
    {
        internal static UIDocument Invoke(UIDocument uiDocument) => uiDocument;
    }
}
