using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class StaticHolder872
    {
        internal static ButtonPredefines Invoke(EditorButton button) => button.Kind;
    }
}
