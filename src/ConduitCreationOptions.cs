using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConduitCreationOptions
    {
        internal static Document Get() => ActiveDocumentContext.ActiveDocument;
    }
}
