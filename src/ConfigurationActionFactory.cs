using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ConfigurationActionFactory
    {
        internal static ConfigurationFormAction Create() => new ConfigurationFormAction();
    }
}
