using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0482
    {
        internal static void Invoke(ScheduleSortGroupField field, bool value) => field.ShowBlankLine = value;
    }
}
