using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder019
    {
        internal static bool Invoke(ScheduleFilter filter) => filter.IsStringValue;
    }
}
