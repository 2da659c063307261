using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1054
    {
        internal static FilteredElementCollector CreateCollector(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();
    }
}
