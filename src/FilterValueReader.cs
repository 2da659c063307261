using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FilterValueReader
    {
        internal static int Invoke(ScheduleFilter filter) => filter.GetIntegerValue();
    }
}
