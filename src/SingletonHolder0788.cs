using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0788
    {
        internal static void Invoke(ScheduleDefinition definition, ScheduleFilter filter) => definition.AddFilter(filter);
    }
}
