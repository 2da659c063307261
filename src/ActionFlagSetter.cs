using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ActionFlagSetter
    {
        internal static void SetFlag(ConfigurationFormAction action, bool value) => action.ShowSettings = value;
    }
}
