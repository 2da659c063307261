using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder051
    {
        internal static bool Invoke(ScheduleDefinition definition) => definition.ShowTitle;
    }
}
