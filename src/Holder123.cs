using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder123
    {
        internal static ScheduleFieldType Invoke(ScheduleField field) => field.FieldType;
    }
}
