using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefinitionValueWriter
    {
        internal static void Invoke(ScheduleDefinition definition, string title) => definition.GrandTotalTitle = title;
    }
}
