using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder117
    {
        internal static string Invoke(XtraFolderBrowserDialog dialog) => dialog.SelectedPath;
    }
}
