using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0295
    {
        internal static bool Invoke(ScheduleDefinition definition) => definition.IncludeLinkedFiles;
    }
}
