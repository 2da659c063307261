using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class ElementSettingsReader
    {
        internal static Document Invoke(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Get(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Read(UIDocument uiDocument) => uiDocument.Document;
    }
}
