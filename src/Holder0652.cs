using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0652
    {
        internal static ScheduleFilter Create(ScheduleFieldId fieldId, ScheduleFilterType filterType, double value) => new ScheduleFilter(fieldId, filterType, value);
    }
}
