using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class TypeHolder010
    {
        internal static void Invoke(PictureEdit pictureEdit, BorderStyles style) => pictureEdit.BorderStyle = style;
    }
}
