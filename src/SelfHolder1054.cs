using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1054
    {
        internal static FilteredElementCollector CreateCollector(Document document) => new FilteredElementCollector(document);
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();
    }
}
