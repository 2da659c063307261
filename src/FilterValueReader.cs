using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FilterValueReader
    {
        internal static ElementId Invoke(ScheduleFilter filter) => filter.GetElementIdValue();
    }
}
