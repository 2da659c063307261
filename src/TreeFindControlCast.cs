using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace alleBex
{
    internal static class TreeFindControlCast
    {
        internal static FindControl AsFindControl(Control control) => control as FindControl;
    }
}
