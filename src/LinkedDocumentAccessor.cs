using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LinkedDocumentAccessor
    {
        internal static Document Invoke(RevitLinkInstance link) => link.GetLinkDocument();
    }
}
