using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder125
    {
        internal static ScheduleHeadingOrientation Invoke(ScheduleField field) => field.HeadingOrientation;
    }
}
