using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElmPlatform
    {
        internal static bool Invoke(ScheduleSortGroupField field) => field.ShowBlankLine;
    }
}
