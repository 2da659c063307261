using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder1163
    {
        internal static string Invoke(XtraOpenFileDialog dialog) => dialog.FileName;
    }
}
