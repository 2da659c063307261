using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SheetHolder063
    {
        internal static bool Invoke(ScheduleDefinition definition, SchedulableField field) => definition.GetSchedulableFields().Contains(field);
    }
}
