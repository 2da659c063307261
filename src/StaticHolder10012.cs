using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder10012
    {
        internal static void Invoke(PictureEdit pictureEdit, int left) => pictureEdit.Left = left;
    }
}
