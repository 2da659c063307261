using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder02410
    {
        internal static ScheduleField Invoke(ScheduleDefinition definition, ScheduleFieldType fieldType, ElementId parameterId, int index) => definition.InsertField(fieldType, parameterId, index);
    }
}
