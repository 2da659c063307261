using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ControlBinder
    {
        internal static void PrepareForm(XtraForm form, CommandBase2 command, bool configure) => form.ShowForm(command, configure);

        internal static void ApplyToolTip(BaseControl control, ToolTipController toolTipController, BaseControl sourceControl, string[] args) => ControlBindings.SetFormattedToolTip(control, toolTipController, sourceControl, args);
    }
}
