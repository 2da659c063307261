using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefinitionFlagWriter
    {
        internal static void Invoke(ScheduleDefinition definition, bool value) => definition.ShowGrandTotalCount = value;
    }
}
