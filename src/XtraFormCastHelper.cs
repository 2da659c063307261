using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class XtraFormCastHelper
    {
        internal static XtraForm AsXtraForm(Control control) => control as XtraForm;
    }
}
