using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0804
    {
        internal static ScheduleFilter Create(ScheduleFieldId fieldId, ScheduleFilterType filterType, double value) => new ScheduleFilter(fieldId, filterType, value);
        internal static ScheduleFilter Create(ScheduleFieldId fieldId, ScheduleFilterType filterType, ElementId value) => new ScheduleFilter(fieldId, filterType, value);
    }
}
