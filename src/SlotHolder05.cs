using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SlotHolder05
    {
        internal static void Get(ParameterPushRunData run, double length) => run.MakeupLength = length;
    }
}
