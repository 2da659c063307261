using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder326
    {
        internal static double Invoke(ScheduleField field) => field.SheetColumnWidth;
    }
}
