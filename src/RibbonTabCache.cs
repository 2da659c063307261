using Autodesk.Windows;

namespace alleBex
{
    internal static class RibbonTabCache
    {
        internal static readonly RibbonTab RibbonTab = null;
    }
}
