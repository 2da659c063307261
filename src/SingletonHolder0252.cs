using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0252
    {
        internal static bool Invoke(ScheduleFilter filter) => filter.IsIntegerValue;
    }
}
