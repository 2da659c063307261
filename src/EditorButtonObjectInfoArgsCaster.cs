using DevExpress.XtraEditors.Drawing;

namespace alleBex
{
    internal static class EditorButtonObjectInfoArgsCaster
    {
        internal static EditorButtonObjectInfoArgs TryAsEditorButtonObjectInfoArgs(object value) => value as EditorButtonObjectInfoArgs;
    }
}
