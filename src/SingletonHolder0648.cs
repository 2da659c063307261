using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0648
    {
        internal static bool Invoke(ScheduleField field) => field.IsCalculatedField;
    }
}
