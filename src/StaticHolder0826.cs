using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0826
    {
        internal static FilteredElementCollector Invoke(FilteredElementCollector collector, BuiltInCategory category) => collector.OfCategory(category);
    }
}
