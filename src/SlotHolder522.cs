using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder522
    {
        internal static ScheduleFieldId Invoke(ScheduleFilter filter) => filter.FieldId;
    }
}
