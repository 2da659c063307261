using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SlotHolder673
    {
        internal static GlobalUserSettingsData GetSettings() => UserSettings.Current;
    }
}
