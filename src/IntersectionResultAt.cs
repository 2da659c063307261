using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IntersectionResultAt
    {
        internal static IntersectionResult Invoke(IntersectionResultArray results, int index) => results.get_Item(index);
    }
}
