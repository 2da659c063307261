using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ProcessHolder
    {
        internal static void Invoke(GlobalUserSettingsData settings, string[] panels) => settings.RibbonPanels = panels;
    }
}
