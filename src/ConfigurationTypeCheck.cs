using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ConfigurationTypeCheck
    {
        internal static bool Invoke(ConfigurationDataBase configuration) => configuration.IsUserSpecific;
    }
}
