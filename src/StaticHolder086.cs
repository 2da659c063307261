using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder086
    {
        internal static ScheduleField Invoke(ScheduleDefinition definition, SchedulableField field) => definition.AddField(field);
    }
}
