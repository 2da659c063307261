using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class BackColorSetter
    {
        internal static void Set(RadioGroup target, Color color) => target.BackColor = color;
    }
}
