using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Sage
    {
        internal static string Invoke(ScheduleDefinition definition) => definition.GrandTotalTitle;
    }
}
