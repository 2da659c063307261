using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0013
    {
        internal static void Invoke(ScheduleSortGroupField field, bool value) => field.ShowHeader = value;
    }
}
