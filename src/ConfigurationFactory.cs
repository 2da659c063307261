using alleBex.Core.Revit.Framework;
using alleBex.Electrical.Revit.DuctBank;

namespace alleBex
{
    internal static class ConfigurationFactory
    {
        internal static ConfigurationResult Invoke() => new ConfigurationResult(typeof(DuctBankConfigurationData));
    }
}
