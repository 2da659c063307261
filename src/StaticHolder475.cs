using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder475
    {
        internal static bool Invoke(CheckEdit checkEdit) => checkEdit.Checked;
        internal static bool IsChecked(CheckEdit checkEdit) => checkEdit.Checked;
    }
}
