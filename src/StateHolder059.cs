using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StateHolder059
    {
        internal static string Invoke(GlobalUserSettingsData settings) => settings.SystemFamilyConfigurationFile;
    }
}
