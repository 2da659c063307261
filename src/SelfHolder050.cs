using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfHolder050
    {
        internal static object Call(BaseEdit edit) => edit.EditValue;
        internal static object Invoke(BaseEdit edit) => edit.EditValue;
    }
}
