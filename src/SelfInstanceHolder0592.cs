using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfInstanceHolder0592
    {
        internal static void Invoke(PictureEdit pictureEdit, int left) => pictureEdit.Left = left;
    }
}
