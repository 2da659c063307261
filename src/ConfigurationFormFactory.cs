using alleBex.Core.Revit.SystemFamilies.Forms;

namespace alleBex
{
    internal static class ConfigurationFormFactory
    {
        internal static SystemFamilyConfigurationForm CreateForm() => new SystemFamilyConfigurationForm();
    }
}
