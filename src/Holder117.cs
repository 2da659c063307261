using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder117
    {
        internal static bool Invoke(ScheduleSortGroupField field) => field.ShowHeader;
    }
}
