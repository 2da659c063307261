using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Tag10
    {
        internal static SchedulableField Invoke(ScheduleField field) => field.GetSchedulableField();
    }
}
