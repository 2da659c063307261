using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ActionEnabler
    {
        internal static void SetEnabled(ConfigurationFormAction action, bool value) => action.CanImport = value;
    }
}
