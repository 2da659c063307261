using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class SingletonHolder05010
    {
        internal static EditorButton Call(EditorButtonCollection buttons, int index) => buttons[index];
    }
}
