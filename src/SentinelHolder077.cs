using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder077
    {
        internal static double Invoke(ScheduleField field) => field.GridColumnWidth;
    }
}
