using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckEditValueWriter
    {
        internal static void SetChecked(CheckEdit checkEdit, bool value) => checkEdit.Checked = value;
    }
}
