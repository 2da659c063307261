using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CollectorFactory
    {
        internal static FilteredElementCollector Get(Document document) => new FilteredElementCollector(document);
    }
}
