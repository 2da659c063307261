using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ConstantHolder17
    {
        internal static void Invoke(ColorPickEdit colorPickEdit, Color color) => colorPickEdit.Color = color;
    }
}
