using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentTitleAccessor
    {
        internal static string Invoke(Document document) => document.Title;
    }
}
