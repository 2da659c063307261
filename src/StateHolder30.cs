using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder30
    {
        internal static bool Invoke(ScheduleField field) => field.HasSchedulableField;
    }
}
