using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class ConfigurationFlag
    {
        internal static bool Invoke(SleevesConfigurationData configuration) => configuration == null;
    }
}
