using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder076
    {
        internal static bool Invoke(ScheduleDefinition definition) => definition.ShowGrandTotalCount;
    }
}
