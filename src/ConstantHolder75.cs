using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ConstantHolder75
    {
        internal static void Invoke(XtraForm form, FormWindowState state) => form.WindowState = state;
    }
}
