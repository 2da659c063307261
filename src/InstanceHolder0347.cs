using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0347
    {
        internal static bool Invoke(ScheduleField field) => field.HasSchedulableField;
    }
}
