using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0507
    {
        internal static void Invoke(ScheduleDefinition definition, bool value) => definition.IsItemized = value;
    }
}
