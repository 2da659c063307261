using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder55
    {
        internal static void Invoke(ScheduleFilter filter) => filter.ClearValue();
    }
}
