using Autodesk.Windows;

namespace alleBex
{
    internal static class SelfInstanceHolderNine
    {
        internal static string Invoke(RibbonTab tab) => tab.Title;
    }
}
