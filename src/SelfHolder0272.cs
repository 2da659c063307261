using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0272
    {
        internal static void Invoke(ScheduleDefinition definition, bool value) => definition.ShowGrandTotalTitle = value;
    }
}
