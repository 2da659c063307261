using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder11310
    {
        internal static ScheduleDefinition Invoke(ViewSchedule schedule) => schedule.Definition;
    }
}
