using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder723
    {
        internal static bool Invoke(ScheduleField field) => field.IsCalculatedField;
    }
}
