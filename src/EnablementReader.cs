using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class EnablementReader
    {
        internal static string Invoke(BaseControl control) => control.ToolTip;
    }
}
