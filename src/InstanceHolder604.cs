using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder604
    {
        internal static void Invoke(GlobalUserSettingsData settings, string path) => settings.SystemFamilyConfigurationFile = path;
    }
}
