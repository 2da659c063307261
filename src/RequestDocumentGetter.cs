using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RequestDocumentGetter
    {
        internal static Document Invoke(FamilyLoadRequest request) => request.Document;
    }
}
