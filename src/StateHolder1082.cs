using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder1082
    {
        internal static ScheduleFieldDisplayType Invoke(ScheduleField field) => field.DisplayType;
    }
}
