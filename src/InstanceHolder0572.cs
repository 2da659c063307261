using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0572
    {
        internal static int Invoke(ScheduleFilter filter) => filter.GetIntegerValue();
    }
}
