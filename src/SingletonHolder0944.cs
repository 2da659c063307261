using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0944
    {
        internal static ScheduleFieldId Invoke(ScheduleField field) => field.FieldId;
    }
}
