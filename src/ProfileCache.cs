using Autodesk.Windows;

namespace alleBex
{
    internal static class ProfileCache
    {
        internal static RibbonPanelSource Invoke(RibbonPanel panel) => panel.Source;
    }
}
