using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SelfHolder1104
    {
        internal static void Invoke(PictureEdit pictureEdit, Image image) => pictureEdit.Image = image;
    }
}
