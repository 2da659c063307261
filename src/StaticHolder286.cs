using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder286
    {
        internal static void Invoke(ScheduleField field, double width) => field.GridColumnWidth = width;
    }
}
