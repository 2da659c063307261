using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FieldPropertyWriter
    {
        internal static void Invoke(ScheduleField field, double width) => field.SheetColumnWidth = width;
    }
}
