using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0619
    {
        internal static void Invoke(ScheduleSortGroupField field, bool value) => field.ShowFooter = value;
    }
}
