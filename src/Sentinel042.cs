using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class Sentinel042
    {
        internal static Form GetHost(XtraInputBoxForm form) => form.Owner;
    }
}
