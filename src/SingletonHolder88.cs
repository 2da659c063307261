using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder88
    {
        internal static void Invoke(ScheduleField field, string heading) => field.ColumnHeading = heading;
    }
}
