using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder024
    {
        internal static ScheduleFilter Create(ScheduleFieldId fieldId, ScheduleFilterType filterType) => new ScheduleFilter(fieldId, filterType);
    }
}
