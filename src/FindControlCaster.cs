using System.Windows.Forms;
using DevExpress.XtraGrid.Controls;

namespace alleBex
{
    internal static class FindControlCaster
    {
        internal static FindControl Cast(Control control) => control as FindControl;
    }
}
