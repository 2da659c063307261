using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Accumulator2
    {
        internal static bool Invoke(ScheduleDefinition source) => source.ShowGrandTotal;
    }
}
