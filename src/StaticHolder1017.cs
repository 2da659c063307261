using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder1017
    {
        internal static void Invoke(BaseControl control, ToolTipController controller) => control.ToolTipController = controller;
        internal static void Call(BaseControl control, ToolTipController controller) => control.ToolTipController = controller;
    }
}
