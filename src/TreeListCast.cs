using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace alleBex
{
    internal static class TreeListCast
    {
        internal static TreeList AsTreeList(Control control) => control as TreeList;
    }
}
