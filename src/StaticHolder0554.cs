using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0554
    {
        internal static bool Invoke(ScheduleDefinition definition) => definition.ShowGrandTotal;
    }
}
