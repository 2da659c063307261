using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder132
    {
        internal static ElementId Invoke(ScheduleDefinition definition) => definition.CategoryId;
    }
}
