using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class AspenHolder
    {
        internal static void Invoke(Control control, Color color) => control.BackColor = color;
        internal static void Set(CheckEdit checkEdit, CheckState state) => checkEdit.CheckState = state;
    }
}
