using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder1228
    {
        internal static PictureEdit Get() => new PictureEdit();
        internal static PictureEdit Call() => new PictureEdit();
    }
}
