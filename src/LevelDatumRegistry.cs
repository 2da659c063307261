using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelDatumRegistry
    {
        internal static void Invoke(ScheduleField field, bool isHidden) => field.IsHidden = isHidden;
    }
}
