using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder0267
    {
        internal static void Invoke(PictureEdit pictureEdit, int top) => pictureEdit.Top = top;
    }
}
