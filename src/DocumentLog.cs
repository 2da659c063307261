using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DocumentLog
    {
        internal static void Write(Document document, string text) => TaskDialog.Show(document.Title, text);
    }
}
