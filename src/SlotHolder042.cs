using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SlotHolder042
    {
        internal static SplitContainerControlData Call() => new SplitContainerControlData();
    }
}
