using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0718
    {
        internal static ElementId Invoke(ScheduleField field) => field.ParameterId;
    }
}
