using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0387
    {
        internal static void Invoke(ScheduleDefinition definition, bool value) => definition.ShowHeaders = value;
    }
}
