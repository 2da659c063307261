using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StateHolder75
    {
        internal static FormStartPosition Invoke(XtraForm form) => form.StartPosition;
    }
}
