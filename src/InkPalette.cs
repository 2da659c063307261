using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InkPalette
    {
        internal static bool Invoke(ScheduleField field) => field.CanTotal();
    }
}
