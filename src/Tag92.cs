using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Tag92
    {
        internal static void Invoke(ScheduleDefinition definition, bool value) => definition.ShowTitle = value;
    }
}
