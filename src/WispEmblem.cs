using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WispEmblem
    {
        internal static ScheduleHorizontalAlignment Invoke(ScheduleField field) => field.HorizontalAlignment;
    }
}
