using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelectedItemsReader
    {
        internal static string[] Invoke(GlobalUserSettingsData settings) => settings.RibbonPanels;
    }
}
