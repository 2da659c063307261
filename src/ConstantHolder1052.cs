using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder1052
    {
        internal static bool Invoke(ScheduleFilter filter) => filter.IsStringValue;
    }
}
