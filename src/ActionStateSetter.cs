using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ActionStateSetter
    {
        internal static void SetState(ConfigurationFormAction action, bool value) => action.ShowHelp = value;
    }
}
