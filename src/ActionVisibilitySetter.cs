using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ActionVisibilitySetter
    {
        internal static void SetVisible(ConfigurationFormAction action, bool value) => action.CanReset = value;
    }
}
