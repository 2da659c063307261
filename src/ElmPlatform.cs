using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElmPlatform
    {
        internal static ScheduleSortOrder Invoke(ScheduleSortGroupField field) => field.SortOrder;
    }
}
