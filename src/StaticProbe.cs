using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticProbe
    {
        internal static string Invoke(ScheduleField field) => field.ColumnHeading;
    }
}
