using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder075
    {
        internal static ScheduleFilterType Invoke(ScheduleFilter filter) => filter.FilterType;
    }
}
