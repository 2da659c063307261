using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SentinelType91
    {
        internal static void Invoke(CheckEdit checkEdit, bool value) => checkEdit.Checked = value;
    }
}
