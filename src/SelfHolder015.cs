using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfHolder015
    {
        internal static string Invoke(SplitContainerControlData data) => data.Name;
    }
}
