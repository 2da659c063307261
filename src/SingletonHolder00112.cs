using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder00112
    {
        internal static void Invoke(ScheduleDefinition definition, ScheduleSortGroupField field) => definition.AddSortGroupField(field);
    }
}
