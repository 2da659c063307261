using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1010
    {
        internal static void Invoke(ScheduleDefinition definition, bool value) => definition.ShowGrandTotal = value;
    }
}
