using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder093
    {
        internal static void Invoke(ScheduleSortGroupField field, bool value) => field.ShowFooterCount = value;
    }
}
