using alleBex.Core.Revit.Framework;
using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class ImportWizard
    {
        internal static GlobalUserSettingsData Instance => Application.UserSettingsData;
        internal static GlobalUserSettingsData Get() => Application.UserSettingsData;
        internal static GlobalUserSettingsData Call() => Application.UserSettingsData;
        internal static GlobalUserSettingsData GetSettings() => Application.UserSettingsData;
    }
}
