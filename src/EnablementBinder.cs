using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class EnablementBinder
    {
        internal static void Invoke(BaseControl control, string toolTip) => control.ToolTip = toolTip;
        internal static void Invoke(SimpleButton button, string toolTip) => button.ToolTip = toolTip;
        internal static void Call(BaseControl control, string toolTip) => control.ToolTip = toolTip;
    }
}
