using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class EditorButtonsCast
    {
        internal static EditorButtonCollection AsEditorButtons(object value) => value as EditorButtonCollection;
    }
}
