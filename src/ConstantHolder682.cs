using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ConstantHolder682
    {
        internal static void Invoke(XtraFolderBrowserDialog dialog, string description) => dialog.Description = description;
    }
}
