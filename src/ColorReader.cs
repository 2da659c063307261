using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ColorReader
    {
        internal static Color Invoke(ColorPickEdit colorPickEdit) => colorPickEdit.Color;
    }
}
