using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0884
    {
        internal static void Invoke(ScheduleField field, ScheduleFieldDisplayType displayType) => field.DisplayType = displayType;
    }
}
