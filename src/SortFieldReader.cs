using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SortFieldReader
    {
        internal static bool Invoke(ScheduleSortGroupField field) => field.ShowFooterTitle;
    }
}
