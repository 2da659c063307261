using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0623
    {
        internal static FilteredElementCollector Invoke(Document document, ElementId viewId) => new FilteredElementCollector(document, viewId);
    }
}
