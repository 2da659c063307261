using alleBex.Core.Revit.Framework;
using alleBex.Electrical.Revit;

namespace alleBex
{
    /// <summary>
    /// The user settings that the add-in's application loaded at startup and saves at shutdown.
    /// </summary>
    internal static class UserSettings
    {
        internal static GlobalUserSettingsData Current => Application.UserSettingsData;
    }
}
