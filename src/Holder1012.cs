using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1012
    {
        internal static ScheduleFilter Create(ScheduleFieldId fieldId, ScheduleFilterType filterType, int value) => new ScheduleFilter(fieldId, filterType, value);
    }
}
