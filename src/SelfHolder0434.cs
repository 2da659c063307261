using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0434
    {
        internal static void Invoke(ScheduleField field, ScheduleHorizontalAlignment alignment) => field.HorizontalAlignment = alignment;
    }
}
