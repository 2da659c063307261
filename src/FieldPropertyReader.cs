using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FieldPropertyReader
    {
        internal static FormatOptions Invoke(ScheduleField field) => field.GetFormatOptions();
    }
}
