using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FieldTypeReader
    {
        internal static ScheduleFieldType Invoke(ScheduleField field) => field.FieldType;
    }
}
