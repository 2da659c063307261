using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SlotHolder153
    {
        internal static HotKeySettings GetHotKeySettings(GlobalUserSettingsData settings) => settings.HotKeySettings;
    }
}
