using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0952
    {
        internal static void Invoke(ScheduleSortGroupField field, bool value) => field.ShowFooterTitle = value;
    }
}
