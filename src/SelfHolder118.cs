using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder118
    {
        internal static void Invoke(ScheduleDefinition definition, bool value) => definition.IncludeLinkedFiles = value;
    }
}
