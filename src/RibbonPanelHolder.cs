using Autodesk.Windows;

namespace alleBex
{
    internal static class RibbonPanelHolder
    {
        internal static readonly RibbonPanel DefaultRibbonPanel = null;
    }
}
