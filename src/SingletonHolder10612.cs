using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder10612
    {
        internal static void Invoke(PictureEdit pictureEdit) => pictureEdit.BringToFront();
    }
}
