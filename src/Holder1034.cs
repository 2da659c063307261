using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1034
    {
        internal static void Invoke(ScheduleField field, FormatOptions options) => field.SetFormatOptions(options);
    }
}
