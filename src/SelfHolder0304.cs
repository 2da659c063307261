using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0304
    {
        internal static ElementFilter Invoke(BuiltInCategory[] categories) => ConnectorFilters.CreateCategoryFilter(categories);
    }
}
