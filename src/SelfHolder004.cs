using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder004
    {
        internal static double Invoke(ScheduleFilter filter) => filter.GetDoubleValue();
    }
}
