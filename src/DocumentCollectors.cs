using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentCollectors
    {
        internal static FilteredElementCollector Invoke(Document document) => new FilteredElementCollector(document);
    }
}
