using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder11313
    {
        internal static void Invoke(XtraInputBoxArgs args, IWin32Window owner) => args.Owner = owner;
    }
}
