using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SharedHolder0882
    {
        internal static void Invoke(XtraFolderBrowserDialog dialog, string path) => dialog.SelectedPath = path;
    }
}
