using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace alleBex
{
    internal static class GridControlCastHelper
    {
        internal static GridControl AsGridControl(Control control) => control as GridControl;
    }
}
