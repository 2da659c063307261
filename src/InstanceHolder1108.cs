using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder1108
    {
        internal static void Invoke(SplitContainerControlData data, int splitterPosition) => data.SplitterPosition = splitterPosition;
    }
}
