using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder187
    {
        internal static ScheduleFilter Create(ScheduleFieldId fieldId, ScheduleFilterType filterType, ElementId value) => new ScheduleFilter(fieldId, filterType, value);
    }
}
