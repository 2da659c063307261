using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LazySlot
    {
        internal static bool Invoke(ScheduleSortGroupField field) => field.ShowFooter;
    }
}
