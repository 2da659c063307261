using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelType77
    {
        internal static LogicalAndFilter Invoke(ElementFilter first, ElementFilter second) => new LogicalAndFilter(first, second);
        internal static LogicalAndFilter Get(ElementFilter first, ElementFilter second) => new LogicalAndFilter(first, second);
    }
}
