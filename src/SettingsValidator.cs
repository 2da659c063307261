using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SettingsValidator
    {
        internal static bool IsEmpty(ConfigurationDataBase settings) => settings == null;
    }
}
