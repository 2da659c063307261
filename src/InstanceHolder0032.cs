using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0032
    {
        internal static ElementId Invoke(ScheduleFilter filter) => filter.GetElementIdValue();
    }
}
