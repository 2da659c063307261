using System.Collections.Generic;
using Autodesk.Windows;

namespace alleBex
{
    internal static class TabPanels
    {
        internal static IList<RibbonPanel> Get(RibbonTab tab) => tab.Panels;
        internal static IList<RibbonPanel> Invoke(RibbonTab tab) => tab.Panels;
    }
}
