using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SlotHolder04
    {
        internal static void Invoke(UserFormConfigurationData data, SplitContainerControlData[] splitContainers) => data.SplitContainers = splitContainers;
    }
}
