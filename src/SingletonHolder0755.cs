using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0755
    {
        internal static ScheduleFieldId Invoke(ScheduleSortGroupField field) => field.FieldId;
    }
}
