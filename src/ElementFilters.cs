using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementFilters
    {
        internal static FilteredElementCollector Apply(FilteredElementCollector collector, BuiltInCategory category) => collector.OfCategory(category);
    }
}
