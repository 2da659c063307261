using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SelfHolder063
    {
        internal static Document Get(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Call(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Invoke(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Run(UIDocument uiDocument) => uiDocument.Document;
        internal static Document GetDocument(UIDocument uiDocument) => uiDocument.Document;
        internal static Document Apply(UIDocument uiDocument) => uiDocument.Document;
    }
}
