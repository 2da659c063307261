using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FilterValueCheck
    {
        internal static bool Invoke(ScheduleFilter filter) => filter.IsDoubleValue;
    }
}
