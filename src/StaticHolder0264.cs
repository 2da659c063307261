using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder0264
    {
        internal static XtraOpenFileDialog Get() => new XtraOpenFileDialog();
    }
}
