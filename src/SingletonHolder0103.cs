using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0103
    {
        internal static int Invoke(ScheduleDefinition definition) => definition.GetFilterCount();
    }
}
