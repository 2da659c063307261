using Autodesk.Windows;

namespace alleBex
{
    internal static class DefaultCarrier
    {
        internal static string Invoke(RibbonPanelSource source) => source.Id;
    }
}
