using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder503
    {
        internal static bool Invoke(ScheduleField field) => field.IsHidden;
    }
}
