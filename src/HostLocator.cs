using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class HostLocator
    {
        internal static Form Find(XtraInputBoxForm form) => Form.ActiveForm;
    }
}
