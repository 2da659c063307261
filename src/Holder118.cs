using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Holder118
    {
        internal static void Invoke(XtraOpenFileDialog dialog, string fileName) => dialog.FileName = fileName;
    }
}
