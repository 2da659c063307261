using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfHolder0623
    {
        internal static void Invoke(BaseEdit edit, object value) => edit.EditValue = value;
        internal static void Call(BaseEdit edit, object value) => edit.EditValue = value;
        internal static void SetEditValue(BaseEdit edit, object value) => edit.EditValue = value;
    }
}
