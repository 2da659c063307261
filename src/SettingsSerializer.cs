using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SettingsSerializer
    {
        internal static string ToSummary(ConfigurationDataBase settings) => settings.SerializeToString();
    }
}
