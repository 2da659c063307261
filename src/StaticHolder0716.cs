using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder0716
    {
        internal static void Invoke(XtraForm form, FormStartPosition position) => form.StartPosition = position;
    }
}
