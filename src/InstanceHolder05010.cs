using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder05010
    {
        internal static bool Invoke(ScheduleFilter filter) => filter.IsNullValue;
    }
}
