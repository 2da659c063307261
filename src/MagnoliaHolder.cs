using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MagnoliaHolder
    {
        internal static bool Invoke(ScheduleDefinition definition) => definition.IsItemized;
    }
}
