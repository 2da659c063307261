using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScheduleFieldCount
    {
        internal static int Invoke(ScheduleDefinition definition) => definition.GetFieldCount();
    }
}
