using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder037
    {
        internal static bool Invoke(ScheduleDefinition definition) => definition.ShowGrandTotalTitle;
    }
}
