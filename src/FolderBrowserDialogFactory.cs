using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class FolderBrowserDialogFactory
    {
        internal static XtraFolderBrowserDialog Get() => new XtraFolderBrowserDialog();
    }
}
