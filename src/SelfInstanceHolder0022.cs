using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder0022
    {
        internal static ScheduleSortOrder Invoke(ScheduleSortGroupField field) => field.SortOrder;
    }
}
