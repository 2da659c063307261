using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder492
    {
        internal static ScheduleSortGroupField Create(ScheduleFieldId fieldId, ScheduleSortOrder sortOrder) => new ScheduleSortGroupField(fieldId, sortOrder);
    }
}
