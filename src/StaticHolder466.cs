using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder466
    {
        internal static bool Invoke(ScheduleSortGroupField field) => field.ShowFooterCount;
    }
}
