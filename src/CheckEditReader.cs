using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckEditReader
    {
        internal static bool IsChecked(CheckEdit checkEdit) => checkEdit.Checked;
    }
}
