using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder127
    {
        internal static Control Call(Control control) => control.Parent;
        internal static Control Invoke(Control control) => control.Parent;
        internal static object Get(CheckEdit checkEdit) => checkEdit.EditValue;
    }
}
