using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder1123
    {
        internal static void SetOption(ConfigurationFormAction action, bool value) => action.CanExport = value;
    }
}
