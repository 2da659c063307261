using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder043
    {
        internal static void Invoke(ViewSchedule schedule, View template) => schedule.ApplyViewTemplateParameters(template);
    }
}
