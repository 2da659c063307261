using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0086
    {
        internal static void Invoke(ScheduleDefinition definition, int index) => definition.RemoveFilter(index);
    }
}
