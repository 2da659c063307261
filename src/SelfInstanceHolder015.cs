using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder015
    {
        internal static void Invoke(SplitContainerControlData data, string name) => data.Name = name;
    }
}
