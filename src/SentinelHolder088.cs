using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SentinelHolder088
    {
        internal static void Invoke(XtraOpenFileDialog dialog, bool value) => dialog.CheckFileExists = value;
    }
}
