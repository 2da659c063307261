using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder069
    {
        internal static ScheduleField Invoke(ScheduleDefinition definition, ScheduleFieldType fieldType, ElementId parameterId) => definition.AddField(fieldType, parameterId);
    }
}
