using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentCreator
    {
        internal static Autodesk.Revit.Creation.Document Invoke(Document document) => document.Create;
    }
}
