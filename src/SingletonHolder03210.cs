using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder03210
    {
        internal static ElementId Invoke(ScheduleField field) => field.ParameterId;
    }
}
