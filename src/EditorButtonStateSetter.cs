using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class EditorButtonStateSetter
    {
        internal static void Set(EditorButton button, bool enabled) => button.Enabled = enabled;
    }
}
